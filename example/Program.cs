// Does the engine's part: makes the board, runs the frames and takes k0's moves from stdin;
// `send NAME PHONE SCORE` runs the score scene instead.
using System;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// Runs the game without rendering by calling MonoBehaviour.Frame until a condition holds. The send
/// path gives every public Sender field a new GameObject and stops once a level name appears or
/// failed becomes active. Otherwise each stdin line moves a k0 piece, frames run until k0 may move
/// again with no animation running, and the resulting board prints.
/// </summary>
class Program
{
	static void Main(string[] args)
	{
		if(args.Length == 4 && args[0] == "send")
		{
			new Dreamlo(8642);
			PlayerPrefs.SetString("HDName", args[1]);
			PlayerPrefs.SetString("HDPhone_Number", args[2]);
			EBoard.score = int.Parse(args[3]);
			Sender s = new Sender();
			foreach(var f in typeof(Sender).GetFields())
				f.SetValue(s, new GameObject());
			do MonoBehaviour.Frame(); while(Application.loadedLevelName == null && !s.failed.activeSelf);
			Console.WriteLine(s.failed.activeSelf ? "Sending failed" : Application.loadedLevelName);
			return;
		}
		new EBoard();
		MonoBehaviour.Frame();
		EAI ai = new EAI();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			int[] m = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
			EKorkie k = EBoard.k0.Find(x => x.r == m[0] && x.c == m[1]);
			// animateMovmt takes the column before the row, hence the swapped indices; passing
			// false sets myturn off, so the next loop runs frames until the turn comes back.
			EKorkie.script.StartCoroutine(k.animateMovmt(m[1], m[0], m[3], m[2], false, false));
			do MonoBehaviour.Frame(); while(!EBoard.myturn || EBoard.animating);
			int[,] a = ai.init();
			for(int i=0;i<8;i++)
			{
				string row = "";
				for(int j=0;j<8;j++)
					row += " .xoXO"[a[i,j]+1];
				Console.WriteLine(row);
			}
		}
	}
}
