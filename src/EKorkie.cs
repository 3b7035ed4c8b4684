using UnityEngine;
using System;
using System.Collections;

public class EKorkie {
	public static MonoBehaviour script;
	public int r, c;
	public bool eaten, king;

	public EKorkie(int r, int c)
	{
		this.r = r;
		this.c = c;
	}

	/// <summary>
	/// After the computer's move (ai) it is the player's turn, after the player's the computer's.
	/// </summary>
	public IEnumerator animateMovmt(int c1, int r1, int c2, int r2, bool ai, bool kingify)
	{
		EBoard.animating = true;
		yield return null;
		r = r2;
		c = c2;
		king |= kingify;
		EBoard.myturn = ai;
		EBoard.animating = false;
	}

	/// <summary>
	/// Each jump takes the captured piece next to this one, as ak's order may be reversed; an
	/// eaten piece leaves the board.
	/// </summary>
	public IEnumerator animateEating(EKorkie[] ak, bool kingify)
	{
		foreach(EKorkie x in ak)
		{
			yield return null;
			EKorkie k = Array.Find(ak, e => !e.eaten && Math.Abs(e.r - r) == 1 && Math.Abs(e.c - c) == 1);
			r = 2 * k.r - r;
			c = 2 * k.c - c;
			k.eaten = true;
			k.r = k.c = -1;
		}
		king |= kingify;
		EBoard.myturn = true;
		EBoard.animating = false;
	}
}
