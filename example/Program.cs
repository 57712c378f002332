// The start: plays the engine, one typed line a frame.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	static StartMenuKontroler menu;
	static KontrolerIgre igra;
	static OutIg1Script out1;
	static OutIg2Script out2;

	/// <summary>
	/// Starts at the menu and prints one status line per input line until input ends or the game
	/// calls Application.Quit.
	/// </summary>
	static void Main () {
		Load ("StartMenu");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null)
			Console.WriteLine (Frame (line));
	}

	// Builds the scene and sends it Start.
	public static void Load (string scene) {
		// Cleared so the check at the end of Frame reacts only to a load asked for during that
		// frame; left set, every later frame would reload.
		Application.levelToLoad = null;
		// A null menu is what tells Frame that a game, not the menu, is running.
		menu = null;
		if (scene == "StartMenu") {
			menu = new GameObject ().GetComponent<StartMenuKontroler> ();
			menu.SteviloIger = new Text { text = "5" };
			menu.SendMessage ("Start");
			return;
		}
		igra = new GameObject ().GetComponent<KontrolerIgre> ();
		// Gives each public field of KontrolerIgre its own empty GameObject, so every such field
		// must accept a GameObject or SetValue throws.
		foreach (var field in typeof (KontrolerIgre).GetFields ())
			field.SetValue (igra, new GameObject ());
		// Buttons and both win texts start hidden, so Frame reports buttons False and win 0 until
		// the game shows them.
		igra.gumbi.SetActive (false);
		igra.Ig1WinText.SetActive (false);
		igra.Ig2WinText.SetActive (false);
		igra.Igr1Text.GetComponent<TextMesh> ().text = igra.Igr2Text.GetComponent<TextMesh> ().text = "SCORE 0";
		out1 = new GameObject ().GetComponent<OutIg1Script> ();
		out1.KlicGlavnegaKontrolerja = igra;
		out2 = new GameObject ().GetComponent<OutIg2Script> ();
		out2.KlicGlavnegaKontrolerja = igra;
		igra.SendMessage ("Start");
	}

	// One frame; returns what a player sees.
	public static string Frame (string line) {
		// The first word is the command and the rest its arguments, so "touch 2 1" touches at (2,
		// 1); a missing argument throws.
		var word = line.Split (' ');
		// Input is rewritten every frame, so a key press or touch lasts one frame.
		Input.key = word[0] == "esc" ? KeyCode.Escape : KeyCode.None;
		Input.touches = word[0] != "touch" ? new Touch[0]
			: new[] { new Touch { position = new Vector3 (float.Parse (word[1]), float.Parse (word[2]), 0) } };
		var ball = MonoBehaviour.lastInstantiated;
		if (menu != null) {
			if (word[0] == "score") menu.WinScoreSet (float.Parse (word[1]));
			if (word[0] == "play") menu.PricniIgro ();
			menu.SendMessage ("Update");
		} else {
			Component zone = word[0] == "goal1" ? out1 : word[0] == "goal2" ? out2 : null;
			// Once the ball is marked removed, a goal line sends nothing to the zone.
			if (zone != null && !ball.removed) zone.SendMessage ("OnTriggerEnter2D", ball.GetComponent<Collider2D> ());
			// The buttons answer only while shown.
			if (igra.gumbi.activeSelf && (word[0] == "restart" || word[0] == "home")) igra.SendMessage (word[0]);
			igra.SendMessage ("Update");
		}
		// A scene change asked for during this frame is applied before the output, so the line
		// shows the new scene.
		if (Application.levelToLoad != null) Load (Application.levelToLoad);
		if (menu != null) return $"win score {menu.SteviloIger.text}, stored {PlayerPrefs.GetFloat ("WinScore")}";
		// Read again because the frame may have instantiated a new ball.
		ball = MonoBehaviour.lastInstantiated;
		var velocity = ball.GetComponent<Rigidbody2D> ().velocity;
		return $"{igra.Igr1Text.GetComponent<TextMesh> ().text} | {igra.Igr2Text.GetComponent<TextMesh> ().text}"
			+ $" | paddles {igra.Igralec1.transform.localEulerAngles.z} {igra.Igralec2.transform.localEulerAngles.z}"
			+ $" | ball {velocity.x} {velocity.y}{(ball.removed ? " removed" : "")}"
			+ $" | win {(igra.Ig1WinText.activeSelf ? 1 : igra.Ig2WinText.activeSelf ? 2 : 0)}"
			+ $" | buttons {igra.gumbi.activeSelf} | ads shown {InterstitialAd.shown}";
	}
}
