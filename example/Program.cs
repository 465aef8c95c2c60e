using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays one level of scene "GamePlay" as the host would: the level screen saves "Level", the scene
/// is built, and frames, button clicks and a weapon's hits drive the game's own classes.
/// Usage: dotnet run --project example [level]   (1 to 20, default 1)
/// </summary>
public static class Program
{
	static Level_Scene scene;

	static void Show (string step)
	{
		GameController game = scene.game;
		string dialogue = "";
		foreach (GameObject obj in new[] { game.Tutorial_First, game.Tutorial, game.ObjectiveDialogue, game.FailDialogue }) {
			if (obj.activeSelf) {
				dialogue += " " + obj.name;
			}
		}
		Console.WriteLine ("{0,-34} dialogue:{1,-20} timer: {2,-8} player: {3,5}   deer: {4} / {5}", step,
			dialogue == "" ? " none" : dialogue, scene.timer.text, scene.health.Hslider.value,
			scene.targets [0].slider_bar.value, scene.targets [1].slider_bar.value);
	}

	public static void Main (string[] args)
	{
		// The engine's own log (Debug.Log) is not what the player sees.
		Console.SetError (TextWriter.Null);
		int level = args.Length > 0 ? int.Parse (args [0]) : 1;
		scene = new Level_Scene (level);
		Host.Frames (1);
		Console.WriteLine ("Level " + level);

		scene.game.Tutorial_Or_Objective_Dialogue ();
		Show ("level opens");
		if (scene.game.Tutorial_First.activeSelf || scene.game.Tutorial.activeSelf) {
			scene.game.Toturial_Ok_Butten ();
			Show ("tutorial OK pressed");
		}
		Console.WriteLine ("objective: " + scene.game.ObjectiveDialogue.transform.GetChild (0).GetChild (1).GetComponent<Text> ().text);
		scene.game.ObjectiveDialogueOk_Button_Click ();
		Host.Frames (2);
		Show ("objective OK pressed");

		for (int i = 0; i < 20 && scene.fps.hitPoints > 90; i++) {
			Host.Seconds (1);
			Show (string.Format ("tiger {0:0.0} away", Vector3.Distance (scene.predator.transform.position, scene.game.Fps_Player.transform.position)));
		}

		PlayerWeapons.Health_Decrease_Value = 0.25f;
		foreach (Health_Bar_Decreas deer in scene.targets) {
			while (deer.slider_bar.value >= 0.05f) {
				deer.HealthStatus ();
				Host.Seconds (0.5f);
				Show ("shot " + deer.name);
			}
		}

		for (int i = 0; i < 20 && SceneManager.GetActiveScene ().name != "LevelComplet"; i++) {
			Host.Seconds (1);
			Show ("level ends");
		}
		Console.WriteLine ("message: " + scene.game.FailDialogue.transform.GetChild (2).GetComponent<Text> ().text);
		Console.WriteLine ("LevelEnd: " + PlayerPrefs.GetString ("LevelEnd"));
		Console.WriteLine ("scene loaded: " + SceneManager.GetActiveScene ().name);
	}
}
