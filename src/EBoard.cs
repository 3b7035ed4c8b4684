/*
 * Lays twelve pieces per side on the dark squares, k0 on rows 0 to 2 and k1 on rows 5 to 7, then
 * calls the AI on each frame where it is the computer's turn and no animation runs.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class EBoard : MonoBehaviour {
	public static List<EKorkie> k0 = new List<EKorkie>();
	public static List<EKorkie> k1 = new List<EKorkie>();
	public static bool animating;
	public static bool myturn = true;
	public static int score;
	private EAI ai = new EAI();

	// Use this for initialization
	void Start () {
		EKorkie.script = this;
		// Clearing the static lists first lets a second board start fresh.
		k0.Clear();
		k1.Clear();
		for(int i=0;i<8;i++)
		{
			for(int j=(i+1)%2;j<8;j+=2)
			{
				if(i<3)
					k0.Add(new EKorkie(i,j));
				else if(i>4)
					k1.Add(new EKorkie(i,j));
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!myturn && !animating)
		{
			ai.move();
		}
	}
}
