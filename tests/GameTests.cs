/*
 * Drives the game through the stub frame loop. A new MonoBehaviour joins the loop, and each Frame
 * calls Start once, then Update, then advances coroutines. Static state such as piece lists, turn
 * flags, platform and prefs is set directly and shared across tests.
 */
using System;
using UnityEngine;
using Xunit;

public class GameTests
{
	// Lays k0's and k1's pieces (r, c pairs) on a started board and lets the computer play.
	static void play(int[] k0, int[] k1, bool king = false)
	{
		// The first Frame runs Start, which lays the full board, so the lists are cleared and
		// refilled afterwards.
		new EBoard();
		MonoBehaviour.Frame();
		EBoard.k0.Clear();
		EBoard.k1.Clear();
		for(int i=0;i<k0.Length;i+=2) EBoard.k0.Add(new EKorkie(k0[i], k0[i+1]));
		for(int i=0;i<k1.Length;i+=2) EBoard.k1.Add(new EKorkie(k1[i], k1[i+1]));
		EBoard.k1[0].king = king;
		// Eaten pieces that kept their squares.
		EBoard.k0.Add(new EKorkie(k0[0], k0[1]) { eaten = true });
		EBoard.k1.Add(new EKorkie(k1[0], k1[1]) { eaten = true });
		EBoard.myturn = false;
		// Up to nine frames give the AI's move and its animation coroutine time to end; the assert
		// fails if the turn never returns to the player.
		for(int n=0;n<9 && !EBoard.myturn;n++) MonoBehaviour.Frame();
		Assert.True(EBoard.myturn);
	}

	[Fact]
	public void ComputerTakesTheSafeStep()
	{
		// (3,2) would be jumped by the k0 man on (2,1); (3,4) is safe.
		play(new[] { 2, 1 }, new[] { 4, 3 });
		Assert.Equal((3, 4), (EBoard.k1[0].r, EBoard.k1[0].c));
	}

	[Fact]
	public void ComputerJumpsTwiceAndIsCrowned()
	{
		// The k1 man on (4,3) jumps (3,2) to (2,1), then (1,2) to (0,3), where it is crowned;
		// (1,6) is never next to its path.
		play(new[] { 3, 2, 1, 2, 1, 6 }, new[] { 4, 3 });
		EKorkie m = EBoard.k1[0];
		Assert.Equal((0, 3, true), (m.r, m.c, m.king));
		Assert.True(EBoard.k0[0].eaten && EBoard.k0[1].eaten);
		Assert.Equal((1, 6, false), (EBoard.k0[2].r, EBoard.k0[2].c, EBoard.k0[2].eaten));
		// A king jumping up the rows gets the captured pieces in reverse order.
		play(new[] { 3, 2, 5, 2 }, new[] { 2, 1 }, true);
		// From (2,1) the king jumps (3,2) to (4,3), then (5,2) to (6,1).
		Assert.Equal((6, 1), (EBoard.k1[0].r, EBoard.k1[0].c));
		Assert.True(EBoard.k0[0].eaten && EBoard.k0[1].eaten);
	}

	[Fact]
	public void BackKeyLoadsMainMenuOnAndroidOnly()
	{
		Back back = new Back();
		Input.held.Add(KeyCode.Escape);
		Application.loadedLevelName = null;
		back.SendMessage("Update");
		// On the default LinuxPlayer platform, escape changes nothing.
		Assert.Null(Application.loadedLevelName);
		Application.platform = RuntimePlatform.Android;
		back.SendMessage("Update");
		// Shared static input and platform are reset before asserting, so later tests see defaults
		// even if the assert fails.
		Input.held.Clear();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BoardStateCrossesTheNetwork()
	{
		TestActor a = new TestActor(), b = new TestActor();
		a.board[3, 2] = 2;
		a.board[5, 0] = 0;
		a.eating = a.play_again = true;
		a.myturn = false;
		BitStream s = new BitStream();
		a.SendMessage("OnSerializeNetworkView", s, new NetworkMessageInfo());
		// The writing pass stored values in s; clearing isWriting makes b's pass read them back in
		// the same order.
		s.isWriting = false;
		b.SendMessage("OnSerializeNetworkView", s, new NetworkMessageInfo());
		Assert.Equal(a.board, b.board);
		Assert.Equal((true, false, true, false), (b.eating, b.myturn, b.play_again, b.quit));
	}

	[Fact]
	public void ScoreUploadFailsThenReachesTheLeaderboard()
	{
		// HttpClient sends its requests through this proxy address, where the Dreamlo stub listens
		// later, whatever host the URL names.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:8643");
		PlayerPrefs.SetString("HDName", "Ann Lee");
		PlayerPrefs.SetString("HDPhone_Number", "555");
		EBoard.score = 7;
		Application.loadedLevelName = null;
		Sender s = new Sender();
		// Every public field gets a fresh GameObject so the SetActive calls have targets.
		foreach(var f in typeof(Sender).GetFields())
			f.SetValue(s, new GameObject());
		// Nothing listens on 8643 yet, so this frame's upload fails.
		MonoBehaviour.Frame();
		Assert.Equal((true, true, true, false, false), (s.failed.activeSelf, s.sendButton.activeSelf, s.back.activeSelf, s.sending.activeSelf, s.anim.activeSelf));
		Dreamlo d = new Dreamlo(8643);
		s.upload();
		MonoBehaviour.Frame();
		// The leaderboard key joins name and phone number with no separator.
		Assert.Equal("7", d.scores["Ann Lee555"]);
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}
}
