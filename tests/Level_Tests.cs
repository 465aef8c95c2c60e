/*
 * Drives whole-level flows through a Level_Scene built for one level number. Most tests start from
 * Playing, which has already dismissed the objective dialogue, and then call GameController,
 * health and target methods directly. Host time is then advanced to reach delayed outcomes.
 * Results are read back from active flags, slider values, PlayerPrefs keys such as LevelEnd and
 * timeUp, and the name of the loaded scene. Static values such as
 * PlayerWeapons.Health_Decrease_Value and AdNetworkID_Android.AlternateAd are either set or
 * captured inside each test that depends on them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level_Tests : Game_Test
{
	[Fact]
	public void Hunting_all_targets_completes_the_level ()
	{
		Level_Scene scene = Playing (1);
		AudioSource sound = scene.levels.GetComponent<AudioSource> ();
		Health_Bar_Decreas deer = scene.targets [0];
		// At 0.25 per hit, four hits empty a target: 1 becomes 0.75 after the first and 0 after
		// the fourth.
		PlayerWeapons.Health_Decrease_Value = 0.25f;

		deer.HealthStatus ();
		Assert.Equal (0.75f, deer.slider_bar.value);
		Assert.True (deer.GetComponent<Animator> ().GetBool ("getHit"));
		// Both the hit and the death sounds play through the same AudioSource on the levels
		// object, GetHit_Sounds[0] first and Death_Sounds[0] on death.
		Assert.Same (scene.levels.GetHit_Sounds [0], sound.clip);
		for (int i = 0; i < 3; i++) {
			deer.HealthStatus ();
		}
		Assert.True (deer.GetComponent<Animator> ().GetBool ("death"));
		Assert.False (deer.GetComponentInChildren<Canvas> ().enabled);
		Assert.Same (scene.levels.Death_Sounds [0], sound.clip);
		// Eight seconds after the first death the deer object is gone (a destroyed Unity object
		// converts to false), while LevelEnd stays empty with one target still alive.
		Host.Seconds (8);
		Assert.Equal ("", PlayerPrefs.GetString ("LevelEnd"));
		Assert.False (deer);

		for (int i = 0; i < 4; i++) {
			scene.targets [1].HealthStatus ();
		}
		// Completion is delayed: 6 s after the last kill the completed scene is not yet loaded. By
		// 7.1 s the completion text shows, LevelEnd is complete, LevelComplet is loaded and the
		// HUD controls are hidden.
		Host.Seconds (6);
		Assert.NotEqual ("LevelComplet", Loaded_Scene);
		Host.Seconds (1.1f);
		Assert.Equal ("Mission Completed!!!", Text_Of (scene.game.FailDialogue, 2));
		Assert.Equal ("complete", PlayerPrefs.GetString ("LevelEnd"));
		Assert.Equal ("LevelComplet", Loaded_Scene);
		Assert.False (scene.game.SwitchControl_Btn.gameObject.activeSelf || scene.game.mini_map.gameObject.activeSelf);
	}

	[Fact]
	public void The_tutorial_shows_once_for_each_group_of_levels ()
	{
		Level_Scene scene = new Level_Scene (1);
		Host.Frames (1);
		// Level 1 first shows Tutorial_First and holds back the objective; its OK button swaps
		// them.
		scene.game.Tutorial_Or_Objective_Dialogue ();
		Assert.True (scene.game.Tutorial_First.activeSelf);
		Assert.False (scene.game.ObjectiveDialogue.activeSelf);
		scene.game.Toturial_Ok_Butten ();
		Assert.False (scene.game.Tutorial_First.activeSelf);
		Assert.True (scene.game.ObjectiveDialogue.activeSelf);

		// Level 4 shows neither the first tutorial nor the main canvas. Level 5 shows the second
		// Tutorial and stores tutorial as 1.
		PlayerPrefs.SetInt ("Level", 4);
		scene.game.Tutorial_Or_Objective_Dialogue ();
		Assert.False (scene.game.Tutorial_First.activeSelf);
		Assert.False (scene.game.MAinCanvas.activeSelf);
		PlayerPrefs.SetInt ("Level", 5);
		scene.game.Tutorial_Or_Objective_Dialogue ();
		Assert.True (scene.game.Tutorial.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorial"));
	}

	[Fact]
	public void Starting_on_foot_places_the_player_and_shows_the_hud ()
	{
		Level_Scene scene = Playing (5);
		GameController game = scene.game;
		// At level 5 the player and the jeep are expected at their first spawn points. Levels[4]
		// is active and Levels[0] is not, so the index is the level number minus one.
		Assert.Equal (game.fps_pos [0].transform.position, game.Fps_Player.transform.position);
		Assert.Equal (game.jeep_pos [0].transform.position, game.Jeep.transform.position);
		Assert.False (game.ObjectiveDialogue.activeSelf);
		Assert.True (game.SwitchControl_Btn.gameObject.activeSelf);
		Assert.True (game.GeneralCanvas_Objects [0].activeSelf);
		Assert.True (game.mini_map.gameObject.activeSelf && game.JeepMini_Map.activeSelf);
		Assert.True (scene.levels.MiniMap_Icons [1].activeSelf);
		Assert.Equal ("fps", game.mini_map.Following_Player);
		Assert.Equal (150, Camera.main.farClipPlane);
		Assert.True (game.fade_Bg.isPlaying);
		Assert.True (scene.levels.Levels [4].gameObject.activeSelf);
		Assert.False (scene.levels.Levels [0].gameObject.activeSelf);
	}

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	[InlineData (2)]
	public void The_objectives_pick_jeep_helicopter_or_under_water (int role)
	{
		Level_Scene scene = new Level_Scene (1);
		GameController game = scene.game;
		Host.Frames (1);
		Levels_Objectives objectives = scene.levels.levels_objectives_obj;
		// Exactly one flag is true in each case, set after the first frame and before OK so that
		// OK reads it.
		objectives.Is_Jeep_On_Way_Level = role == 0;
		objectives.Is_Heli_Level = role == 1;
		objectives.Is_UnderWaterLevel = role == 2;
		game.ObjectiveDialogueOk_Button_Click ();

		Assert.False (game.SwitchControl_Btn.gameObject.activeSelf);
		Assert.False (game.Fps_Objects [5].activeSelf);
		Assert.True (game.MAinCanvas.activeSelf);
		// Far clip is expected at 150 for the jeep, 2000 for the helicopter and 150 under water.
		Assert.Equal (new[] { 150f, 2000f, 150f } [role], Camera.main.farClipPlane);
		// The jeep and helicopter parent the fps player to the vehicle and start its
		// SimpleNavMove. Under water, the player is instead moved to Under_Water_Pos, and the
		// environment, skybox, audio and mouse-look limit (maximumY 35) are swapped.
		if (role < 2) {
			GameObject vehicle = role == 0 ? game.JeepMover : game.Heli_;
			Assert.Same (vehicle.transform, game.Fps_Player.transform.parent);
			Assert.True (vehicle.activeSelf && vehicle.GetComponent<SimpleNavMove> ().enabled);
		} else {
			Assert.Equal (game.Under_Water_Pos.transform.position, game.Fps_Player.transform.position);
			Assert.True (game.UnderWater_Env.activeSelf);
			Assert.False (game.Jungle_Env.activeSelf);
			Assert.Same (game.UnderWater_Sky, RenderSettings.skybox);
			Assert.False (game.Managers_Audio.isPlaying);
			Assert.Equal (35, Camera.main.GetComponent<SmoothMouseLook> ().maximumY);
		}
	}

	[Fact]
	public void Switching_to_the_character_and_back ()
	{
		GameController game = Playing (1).game;
		// The first switch hands control to the character: its camera takes the fps player's
		// position, the button shows Gun_Image and the minimap follows chrt. The second switch
		// reverses this and restores Character_Image.
		game.SwitchControls ();
		Assert.True (game.Character_Objects [0].activeSelf);
		Assert.False (game.Fps_Player.activeSelf);
		Assert.True (game.Character_Objects [2].GetComponent<PlayerCamera> ().enabled);
		Assert.Same (game.Gun_Image, game.SwitchControl_Btn.sprite);
		Assert.Equal (game.Fps_Player.transform.position, game.Character_Objects [2].transform.position);
		Assert.Equal ("chrt", game.mini_map.Following_Player);
		game.SwitchControls ();
		Assert.True (game.Fps_Player.activeSelf);
		Assert.False (game.Character_Objects [0].activeSelf);
		Assert.Same (game.Character_Image, game.SwitchControl_Btn.sprite);

		game.Handle_Switch_Controls_Btn (false);
		Assert.False (game.SwitchControl_Btn.gameObject.activeSelf);
		game.Handle_Switch_Controls_Btn (true);
		Assert.True (game.SwitchControl_Btn.gameObject.activeSelf);
		game.Hide_Or_Display_Controlls ();
		game.Hide_Or_Display_Controlls ();
		Assert.False (game.MAinCanvas.activeSelf);
	}

	[Fact]
	public void Pause_alternates_its_ads_and_resume_home_and_restart ()
	{
		GameController game = Playing (1).game;
		// AlternateAd is static and keeps whatever earlier tests left, so its value is captured
		// first and each PauseAction is expected to flip it.
		bool alternate = AdNetworkID_Android.AlternateAd;
		game.PauseAction ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (game.PauseDialogue.activeSelf);
		Assert.Equal (!alternate, AdNetworkID_Android.AlternateAd);
		game.PauseAction ();
		Assert.Equal (alternate, AdNetworkID_Android.AlternateAd);
		game.Resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (game.PauseDialogue.activeSelf);
		game.PauseAction ();
		// LoadHome is called while paused and is expected to restore timeScale to 1 as it loads
		// Home.
		game.LoadHome ();
		Assert.Equal ("Home", Loaded_Scene);
		Assert.Equal (1, Time.timeScale);
		game.Refresh ();
		Assert.Equal ("GamePlay", Loaded_Scene);
	}

	[Theory]
	[InlineData ("LevelFailed", "You Failed the Mission!!!")]
	[InlineData ("LevelFailedWater", "You Missed the Target!!!")]
	[InlineData ("TimesUp", "Time's Up")]
	public void A_failed_level_shows_its_message_then_ends (string end, string message)
	{
		GameController game = Playing (1).game;
		// Each end method is found by name through reflection, so the inline data must match
		// public parameterless GameController method names exactly.
		typeof (GameController).GetMethod (end).Invoke (game, null);
		Assert.True (game.FailDialogue.activeSelf);
		Assert.False (game.MAinCanvas.activeSelf);
		Assert.Equal (message, Text_Of (game.FailDialogue, 2));
		// After 2.1 s every failure records GameOver and loads LevelComplet, the same scene a
		// completed level ends on.
		Host.Seconds (2.1f);
		Assert.Equal ("GameOver", PlayerPrefs.GetString ("LevelEnd"));
		Assert.Equal ("LevelComplet", Loaded_Scene);
	}

	[Fact]
	public void The_next_objective_shows_for_three_seconds ()
	{
		GameController game = Playing (1).game;
		game.NextObjective_Message_Display ();
		Assert.True (game.ObjectiveDialogue.activeSelf);
		// Child 1 of the objective dialogue stays hidden for this message, and the dialogue closes
		// itself by 3.1 s.
		Assert.False (game.ObjectiveDialogue.transform.GetChild (1).gameObject.activeSelf);
		Assert.Equal ("-> Drive Ambulance To Hospital!!!", game.ObjectiveDialogue.transform.GetChild (0).GetChild (1).GetComponent<Text> ().text);
		Host.Seconds (3.1f);
		Assert.False (game.ObjectiveDialogue.activeSelf);
	}

	[Fact]
	public void The_countdown_runs_out_into_times_up ()
	{
		Level_Scene scene = Playing (1);
		Host.Frames (1);
		// One frame into level 1 the timer reads 4 : 59, shown as minutes : seconds with no zero
		// padding, as the final 0 : 0 confirms.
		Assert.Equal ("4 : 59", scene.timer.text);
		// A timer shown outside the canvases that TimesUp hides stops at 0 : 0 too.
		scene.timer.transform.parent = null;
		// FailDialogue is still closed at 295 s. By 310 s the count has run out, leaving 0 : 0,
		// timeUp set to 1 and the Time's Up message.
		Host.Seconds (295);
		Assert.False (scene.game.FailDialogue.activeSelf);
		Host.Seconds (15);
		Assert.Equal ("0 : 0", scene.timer.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("timeUp"));
		Assert.Equal ("Time's Up", Text_Of (scene.game.FailDialogue, 2));
	}

	[Theory]
	[InlineData (4, "7 : 59")]
	[InlineData (7, "9 : 59")]
	public void The_countdown_lasts_longer_on_later_levels (int level, string first)
	{
		// timeUp is preset to 1 to show that starting a level clears it to 0; levels 4 and 7 start
		// from 7 : 59 and 9 : 59.
		PlayerPrefs.SetInt ("timeUp", 1);
		Level_Scene scene = Playing (level);
		Host.Frames (1);
		Assert.Equal (first, scene.timer.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("timeUp"));
	}

	[Fact]
	public void A_dead_animal_dies_once_and_stays_still ()
	{
		Level_Scene scene = Playing (1);
		Health_Bar_Decreas deer = scene.targets [0];
		AudioSource sound = scene.levels.GetComponent<AudioSource> ();
		// At 0.5 per hit, two hits kill the deer. The clip is cleared before the third hit so that
		// any sound that hit plays would show up.
		PlayerWeapons.Health_Decrease_Value = 0.5f;
		deer.HealthStatus ();
		deer.HealthStatus ();
		sound.clip = null;
		deer.HealthStatus ();
		Assert.Null (sound.clip);

		// A destination set after death must not move the body: by 1.5 s the agent is disabled and
		// the position is unchanged.
		deer.agent.destination = new Vector3 (0, 0, 0);
		Vector3 place = deer.transform.position;
		Host.Seconds (1.5f);
		Assert.False (deer.agent.enabled);
		Assert.Equal (place, deer.transform.position);
	}

	[Fact]
	public void A_predator_closes_in_and_bites_once_a_second_whoever_plays ()
	{
		Level_Scene scene = Playing (1);
		// Starting 10 units away, the predator is attacking within 3 s, but no bite has landed
		// yet. Each further second then takes 5 hit points: 100, 95, 90.
		scene.predator.transform.position = new Vector3 (0, 0, 10);
		scene.predator.movement = true;
		Host.Seconds (3);
		Assert.True (scene.predator.GetComponent<Animator> ().GetBool ("attack"));
		Assert.Equal (100, scene.fps.hitPoints);
		Host.Seconds (1);
		Assert.Equal (95, scene.fps.hitPoints);
		Assert.Equal (95, scene.health.Hslider.value);
		Host.Seconds (1);
		Assert.Equal (90, scene.fps.hitPoints);

		// After switching to the character, the slider reads 80 one second later and the Red_bg
		// animation plays.
		scene.game.SwitchControls ();
		Host.Seconds (1);
		Assert.Equal (80, scene.health.Hslider.value);
		Assert.True (scene.health.Red_bg.isPlaying);
	}

	[Fact]
	public void A_predator_patrols_far_off_and_attacks_only_close_up ()
	{
		Level_Scene scene = Playing (1);
		Transform player = scene.game.Fps_Player.transform;
		Transform tiger = scene.predator.transform;
		Animator anim = scene.predator.GetComponent<Animator> ();
		// With the player 50 units behind, the predator's destination is expected to be one of its
		// patrol points, at z 30 or z 60.
		player.position = new Vector3 (0, 0, -50);
		scene.predator.movement = true;
		Host.Frames (2);
		Assert.Contains (tiger.GetComponent<NavMeshAgent> ().destination.z, new[] { 30f, 60f });

		// Offsets of 1.5 and 4 must trigger the attack and 6 must not, so the reach lies between 4
		// and 6; the assertion uses 5 as the boundary.
		foreach (float away in new[] { 1.5f, 4f, 6f }) {
			player.position = tiger.position + new Vector3 (away, 0, 0);
			Host.Frames (2);
			Assert.Equal (away < 5, anim.GetBool ("attack"));
		}
	}

	[Fact]
	public void The_player_health_shows_hits_and_the_pick_up_button ()
	{
		Level_Scene scene = Playing (1);
		// 30 damage takes the slider from 100 to 70, one slider unit per hit point.
		scene.fps.ApplyDamage (30, null, false);
		Assert.Equal (70, scene.health.Hslider.value);
		scene.health.PickUpBtn (true);
		Assert.True (scene.health.PickUpBtn_.activeSelf);

		// A second FPS_Player_Health, built outside Level_Scene, shares the scene's slider and
		// Red_bg; ten Normal_Health_Dec calls are enough to bring that slider to 0.
		FPS_Player_Health alone = Level_Scene.Obj ("Player").AddComponent<FPS_Player_Health> ();
		alone.fps_ = scene.fps;
		alone.Hslider = scene.health.Hslider;
		alone.Red_bg = scene.health.Red_bg;
		Host.Frames (1);
		for (int i = 0; i < 10; i++) {
			alone.Normal_Health_Dec ();
		}
		Assert.Equal (0, alone.Hslider.value);
	}

	[Fact]
	public void The_character_dies_after_ten_bites_and_the_level_fails ()
	{
		Level_Scene scene = Playing (1);
		scene.game.SwitchControls ();
		for (int i = 0; i < 10; i++) {
			scene.health.Normal_Health_Dec ();
		}
		// The eleventh call comes after health is already empty, and the slider must stay at 0.
		scene.health.Normal_Health_Dec ();
		Assert.Equal (0, scene.health.Hslider.value);
		Assert.True (scene.game.ThirdpersonPlayer_.GetComponent<Animator> ().GetBool ("die"));
		Assert.False (scene.game.MAinCanvas.activeSelf);
		// The fail dialogue follows the character's death after a delay between 3.9 and 4.1 s.
		Host.Seconds (3.9f);
		Assert.False (scene.game.FailDialogue.activeSelf);
		Host.Seconds (0.2f);
		Assert.Equal ("You Failed the Mission!!!", Text_Of (scene.game.FailDialogue, 2));
	}

	[Fact]
	public void The_fps_player_dying_fails_the_level ()
	{
		Level_Scene scene = Playing (1);
		// 99 damage leaves 1 hit point and no failure; the last point fails the level at once.
		scene.fps.ApplyDamage (99, null, false);
		Assert.False (scene.game.FailDialogue.activeSelf);
		scene.fps.ApplyDamage (1, null, false);
		Assert.Equal ("You Failed the Mission!!!", Text_Of (scene.game.FailDialogue, 2));
	}
}
