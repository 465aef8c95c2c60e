/*
 * Builds the level's objects in code and links their fields. Obj places each object at a chosen z
 * on the world's z axis, so every distance in the level is a difference in z. Objs, Mover and
 * Animal are built on Obj. The constructor saves the level under "Level" first. It then builds the
 * controller's root with its dialogues, the player objects, the movers and the HUD, and the
 * manager with twenty level objects, putting the two deer and the tiger under the chosen level's
 * object. The public fields keep the parts that Program reads and drives.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene "GamePlay" built in code, as the scene file would hold it (the game's scenes are not
/// written): the objects that the level's scripts use, wired as the scene wires them. Its scripts
/// wake up at the next frame.
/// </summary>
public class Level_Scene
{
	public GameController game;
	public FPS_Player_Health health;
	public FPSPlayer fps;
	public Text timer;
	public SurvivalLevelsManager levels;
	/// <summary>
	/// The level's two targets, Deer_1 at index 0 and Deer_2 at index 1.
	/// </summary>
	public Health_Bar_Decreas[] targets = new Health_Bar_Decreas[2];
	/// <summary>
	/// The tiger patrols between z 30 and z 60, and the FPS player stands at z 0.
	/// </summary>
	public Rendom_NevMesh predator;

	/// <summary>
	/// The parent is set before the position, so z is a world position: a child at z 0 under a
	/// parent at z 40 also sits at 40. An inactive object keeps its own scripts and its children's
	/// from waking.
	/// </summary>
	public static GameObject Obj (string name, GameObject parent = null, float z = 0, bool active = true)
	{
		GameObject obj = new GameObject (name);
		obj.transform.parent = parent ? parent.transform : null;
		obj.transform.position = new Vector3 (0, 0, z);
		obj.SetActive (active);
		return obj;
	}

	/// <summary>
	/// Object i is named name plus i and sits at z = i, so Objs ("Fps_Pos", 4) gives Fps_Pos0 to
	/// Fps_Pos3 at z 0 to 3, none of them with a parent.
	/// </summary>
	static GameObject[] Objs (string name, int count)
	{
		GameObject[] objs = new GameObject[count];
		for (int i = 0; i < count; i++) {
			objs [i] = Obj (name + i, null, i);
		}
		return objs;
	}

	/// <summary>
	/// The mover starts inactive with SimpleNavMove disabled. Its way point is a top-level object
	/// at z 50, so the "_Pos" object made last is its only child, and GetChild (0) in the
	/// constructor finds it.
	/// </summary>
	static GameObject Mover (string name)
	{
		GameObject mover = Obj (name, null, 0, false);
		mover.AddComponent<NavMeshAgent> ();
		mover.AddComponent<SimpleNavMove> ().points = new[] { Obj (name + "_Way", null, 50).transform };
		mover.GetComponent<SimpleNavMove> ().enabled = false;
		Obj (name + "_Pos", mover);
		return mover;
	}

	/// <summary>An animal with its health bar; a predator also gets Rendom_NevMesh.</summary>
	Health_Bar_Decreas Animal (string name, GameObject parent, float z)
	{
		GameObject animal = Obj (name, parent, z);
		animal.AddComponent<Animator> ();
		animal.AddComponent<NavMeshAgent> ();
		animal.AddComponent<AudioSource> ();
		Health_Bar_Decreas bar = animal.AddComponent<Health_Bar_Decreas> ();
		GameObject canvas = Obj ("Health_Canvas", animal);
		canvas.AddComponent<Canvas> ();
		bar.slider_bar = canvas.AddComponent<Slider> ();
		// Value 1 is a full bar; Program keeps shooting until the value drops below 0.05.
		bar.slider_bar.value = 1;
		// Every animal built here, the tiger included, is of kind "Deer", which matches the names
		// of the clips in GetHit_Sounds and Death_Sounds, so those sounds play for it.
		bar.ObjectName = "Deer";
		bar.getHit_Status = true;
		bar.Get_Hit_Duration = 1;
		return bar;
	}

	public Level_Scene (int level)
	{
		// This is saved first because SurvivalLevelsManager.Awake reads "Level" to show one of the
		// twenty level objects. The level must be 1 to 20, or indexing Levels at level - 1 below
		// throws.
		PlayerPrefs.SetInt ("Level", level);
		GameObject root = Obj ("GameController");
		game = root.AddComponent<GameController> ();
		game.Managers_Audio = root.AddComponent<AudioSource> ();
		game.Managers_Audio.Play ();
		game.PauseDialogue = Obj ("PauseDialogue", null, 0, false);
		game.MAinCanvas = Obj ("MainCanvas");
		game.GeneralCanvas = Obj ("GeneralCanvas");
		game.GeneralCanvas_Objects = new[] { Obj ("HUD", game.GeneralCanvas, 0, false) };
		game.Tutorial = Obj ("Tutorial", null, 0, false);
		game.Tutorial_First = Obj ("Tutorial_First", null, 0, false);

		game.ObjectiveDialogue = Obj ("ObjectiveDialogue", null, 0, false);
		// Panel is child 0 of the dialogue, with Title and Message as its children 0 and 1;
		// Program reads the objective text from that path.
		GameObject panel = Obj ("Panel", game.ObjectiveDialogue);
		Obj ("Title", panel).AddComponent<Text> ();
		Obj ("Message", panel).AddComponent<Text> ().text = "Hunt the two deer before the time runs out.";
		game.ObjectiveDialogue_Ok_Btn = Obj ("Ok", game.ObjectiveDialogue).AddComponent<Button> ();
		game.FailDialogue = Obj ("FailDialogue", null, 0, false);
		// Program reads the third Text, child 2, as the fail message.
		for (int i = 0; i < 3; i++) {
			Obj ("Text" + i, game.FailDialogue).AddComponent<Text> ();
		}

		// Index 0 becomes the FPS player and index 3 its camera, tagged MainCamera.
		game.Fps_Objects = Objs ("Fps_Object", 7);
		game.Fps_Player = game.Fps_Objects [0];
		game.Fps_Player.name = "FPS Player";
		fps = game.Fps_Player.AddComponent<FPSPlayer> ();
		GameObject camera = game.Fps_Objects [3];
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<SmoothMouseLook> ();
		game.Character_Objects = Objs ("Character_Object", 4);
		game.ThirdpersonPlayer_ = game.Character_Objects [0];
		game.ThirdpersonPlayer_.AddComponent<Animator> ();
		game.Character_Objects [2].AddComponent<PlayerCamera> ();
		// The third-person objects start inactive, so their scripts do not wake at the first
		// frame.
		foreach (GameObject obj in game.Character_Objects) {
			obj.SetActive (false);
		}
		game.Jeep = Obj ("Jeep");
		game.fps_pos = Objs ("Fps_Pos", 4);
		game.jeep_pos = Objs ("Jeep_Pos", 4);
		game.JeepMover = Mover ("JeepMover");
		game.JeepMover_Pos = game.JeepMover.transform.GetChild (0).gameObject;
		game.Heli_ = Mover ("Heli");
		game.Heli_Pos = game.Heli_.transform.GetChild (0).gameObject;
		game.Under_Water_Pos = Obj ("Under_Water_Pos", null, -20);
		game.Jungle_Env = Obj ("Jungle_Env");
		game.UnderWater_Env = Obj ("UnderWater_Env", null, 0, false);
		game.UnderWater_Sky = new Material { name = "UnderWater_Sky" };

		GameObject fade = Obj ("Fade", null, 0, false);
		game.fade_Bg = fade.AddComponent<Animation> ();
		game.SwitchControl_Btn = Obj ("SwitchControl_Btn", null, 0, false).AddComponent<Image> ();
		game.SwitchControl_Btn.gameObject.AddComponent<Button> ();
		game.Gun_Image = new Sprite { name = "Gun" };
		game.Character_Image = new Sprite { name = "Character" };
		game.JeepMini_Map = Obj ("JeepMini_Map", null, 0, false);
		game.mini_map = Obj ("MiniMap", null, 0, false).AddComponent<MapCanvasController> ();
		game.deathSound = new AudioClip { name = "Death" };

		// This sits on the root next to GameController; FPSPlayer.ApplyDamage finds it through
		// FindObjectOfType.
		health = root.AddComponent<FPS_Player_Health> ();
		health.fps_ = fps;
		health.Hslider = Obj ("Health_Slider", game.GeneralCanvas).AddComponent<Slider> ();
		health.PickUpBtn_ = Obj ("PickUp_Btn", game.GeneralCanvas, 0, false);
		health.Red_bg = Obj ("Red_Bg", game.GeneralCanvas, 0, false).AddComponent<Animation> ();

		// The timer's Text is a child of the inactive HUD, so its Timer script wakes only once HUD
		// is activated.
		timer = Obj ("Timer", game.GeneralCanvas_Objects [0]).AddComponent<Text> ();
		timer.gameObject.AddComponent<Timer> ().game_contr = game;

		GameObject manager = Obj ("SurvivalLevelsManager");
		manager.AddComponent<AudioSource> ();
		levels = game.All_Levels = manager.AddComponent<SurvivalLevelsManager> ();
		levels.Levels = new Levels_Objectives[20];
		for (int i = 0; i < 20; i++) {
			levels.Levels [i] = Obj ("Level_" + (i + 1), manager).AddComponent<Levels_Objectives> ();
		}
		levels.GetHit_Sounds = new[] { new AudioClip { name = "Deer" } };
		levels.Death_Sounds = new[] { new AudioClip { name = "Deer" } };
		// The animals are parented to the chosen level's object, so they stay active when Awake
		// shows only that level.
		GameObject objectives = levels.Levels [level - 1].gameObject;
		levels.MiniMap_Icons = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			targets [i] = Animal ("Deer_" + (i + 1), objectives, 40 + 10 * i);
			// Each icon is an inactive child of its deer until Enable_MiniMaps_All_Animals turns
			// it on.
			levels.MiniMap_Icons [i] = Obj ("MiniMap_Icon", targets [i].gameObject, 0, false);
		}
		// Update_Hunting_Status matches these by name and completes the level when both Deer_1 and
		// Deer_2 are hunted. The tiger is not listed, so it never counts.
		objectives.GetComponent<Levels_Objectives> ().Target_Animals = new[] { targets [0].gameObject, targets [1].gameObject };

		predator = Animal ("Tiger", objectives, 20).gameObject.AddComponent<Rendom_NevMesh> ();
		predator.points = new[] { Obj ("Patrol_1", objectives, 30).transform, Obj ("Patrol_2", objectives, 60).transform };
		predator.Fps_Player = game.Fps_Player;
		predator.Character_Player = game.ThirdpersonPlayer_;
		predator.fps_health_for_Simple_Chrt = health;
		predator.Stoping_Distance = 2;
		predator.AttackDistance = 3;
		predator.Player_Health_Dec_Val = 5;
		predator.movement = true;
	}
}
