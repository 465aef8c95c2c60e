using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The level's manager. Levels holds one objectives object per level (index 0 is level 1); the saved
/// "Level" picks the current one. It counts the hunted targets and plays the animals' sounds.
/// </summary>
public class SurvivalLevelsManager : MonoBehaviour
{
	public Levels_Objectives[] Levels;
	[HideInInspector]
	public Levels_Objectives levels_objectives_obj;
	public GameObject[] MiniMap_Icons;
	// Clips are named after the animal kind (Health_Bar_Decreas.ObjectName).
	public AudioClip[] GetHit_Sounds;
	public AudioClip[] Death_Sounds;

	List<string> hunted_Targets = new List<string> ();
	GameController game_;

	void Awake ()
	{
		game_ = FindObjectOfType<GameController> ();
		for (int i = 0; i < Levels.Length; i++) {
			Levels [i].gameObject.SetActive (i == PlayerPrefs.GetInt ("Level") - 1);
		}
		levels_objectives_obj = Levels [PlayerPrefs.GetInt ("Level") - 1];
	}

	/// <summary>
	/// Each target counts once; when all of the level's targets are hunted the level is completed.
	/// </summary>
	public void Update_Hunting_Status (string animalName)
	{
		foreach (GameObject target in levels_objectives_obj.Target_Animals) {
			if (target.name.Equals (animalName) && !hunted_Targets.Contains (animalName)) {
				hunted_Targets.Add (animalName);
				if (hunted_Targets.Count == levels_objectives_obj.Target_Animals.Length) {
					game_.LevelCompleted ();
				}
			}
		}
	}

	public void Play_Get_HitSound (string kind)
	{
		Play_Sound (GetHit_Sounds, kind);
	}

	public void Play_DeathSound (string kind)
	{
		Play_Sound (Death_Sounds, kind);
	}

	void Play_Sound (AudioClip[] clips, string kind)
	{
		foreach (AudioClip clip in clips) {
			if (clip.name.Equals (kind)) {
				GetComponent<AudioSource> ().clip = clip;
				GetComponent<AudioSource> ().Play ();
			}
		}
	}

	public void Enable_MiniMaps_All_Animals ()
	{
		foreach (GameObject icon in MiniMap_Icons) {
			icon.SetActive (true);
		}
	}
}
