using UnityEngine;

public class Back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Unity reports the Android back key as Escape, so it is only checked here.
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel("Main Menu");
			}
		}
	}
}
