/*
 * Uploads the saved name, phone and current score as a high score when the scene starts, showing a
 * sending animation; success loads the main menu, failure re-shows the send and back objects for a
 * retry.
 */
using UnityEngine;
using System.Collections;
using System;

public class Sender : MonoBehaviour {
	const string privateCode = "YOUR_PRIVATE_CODE";
	const string publicCode = "YOUR_PUBLIC_CODE";
	const string webURL = "http://dreamlo.com/lb/";
	public GameObject sendButton;
	public GameObject anim;
	public GameObject back;
	public GameObject failed;
	public GameObject sending;
	
	// Use this for initialization
	void Start () {
		upload ();
	}
	
	public void upload(){
		StartCoroutine (UploadNewHighscore(PlayerPrefs.GetString("HDName"),PlayerPrefs.GetString("HDPhone_Number"),EBoard.score));
	}
	
	IEnumerator UploadNewHighscore(string username, string phone, int score)
	{
		sendButton.SetActive (false);
		anim.SetActive (true);
		back.SetActive (false);
		failed.SetActive (false);
		sending.SetActive (true);
		// The request path is the base URL, the private code, /add/, the escaped name and phone
		// joined directly, then / and the score.
		WWW www = new WWW(webURL + privateCode + "/add/" + escapeUrl(username) + escapeUrl(phone) + "/" + score);
		yield return www;
		
		if (string.IsNullOrEmpty(www.error))
		{
			Application.LoadLevel("Main Menu");
		}
		else {
			sendButton.SetActive (true);
			anim.SetActive (false);
			back.SetActive (true);
			failed.SetActive (true);
			sending.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public String escapeUrl(String str){
		String answer = String.Empty;
		for (int i = 0; i < str.Length; i++) {
			// Spaces and / ? # % become percent codes with two hex digits, so "a b/" becomes
			// "a%20b%2F"; other characters pass unchanged.
			if(str[i] != ' ' && "/?#%".IndexOf(str[i]) < 0)
				answer += str[i];
			else
				answer += "%" + ((int)str[i]).ToString("X2");
		}
		return answer;
	}
}
