/*
 * Runs one gameplay scene from intro to result. It shows a one-time tutorial or the objective
 * dialog according to the saved level. The objective OK button then places the player, sets up the
 * level's role (jeep, helicopter, underwater, or switchable on-foot bodies) and reveals the HUD.
 * Every ending hides the controls and shows the shared result dialog with a message. After
 * coroutine delays it stores the outcome under the PlayerPrefs key "LevelEnd" and loads the result
 * scene. The static Level_End flag and the Player_Updated_Info event, which carries "fps" or
 * "chrt" for the active body, share state with other scripts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class GameController : MonoBehaviour {

	public GameObject PauseDialogue;
	public GameObject MAinCanvas;
	public GameObject GeneralCanvas;
	public GameObject ObjectiveDialogue;
	public Button ObjectiveDialogue_Ok_Btn;
	public GameObject FailDialogue;

	public GameObject Tutorial;
	public GameObject Tutorial_First;

	/// <summary>
	/// Turned on after the objective OK button and turned off again during the level-complete
	/// sequence.
	/// </summary>
	public GameObject[] GeneralCanvas_Objects;
	/// <summary>
	/// Indices used by this class: [3] holds the first-person camera with SmoothMouseLook, and [5]
	/// and [6] are hidden on vehicle and underwater levels, so the array needs at least seven
	/// entries.
	/// </summary>
	public GameObject[] Fps_Objects;
	public GameObject[] Fps_All_Objects;
	/// <summary>
	/// [2] carries the PlayerCamera and is moved onto the third-person body when switching, and [3]
	/// is hidden by HideAllControls, so at least four entries are needed.
	/// </summary>
	public GameObject[] Character_Objects;
	public GameObject Jeep;
	public GameObject Jeep_Character;

	public Animation fade_Bg;

	public GameObject Fps_Player;
	public GameObject ThirdpersonPlayer_;
	public GameObject Fps_Main;
	public MovePlayerAndCamera fps_move_Player_and_camera;

	public GameObject JeepMover;
	public GameObject Heli_;
	public GameObject JeepMover_Pos;
	public GameObject Under_Water_Pos;
	public GameObject Heli_Pos;

	/// <summary>
	/// Indexed 0 to 3 by LevelPositions, so both arrays need at least four entries.
	/// </summary>
	public GameObject[] fps_pos;
	public GameObject[] jeep_pos;

	public Image SwitchControl_Btn;
	Button SwitchControl_Btn_Btn;
	public Sprite Gun_Image;
	public Sprite Character_Image;
	public GameObject JeepMini_Map;
	public MapCanvasController mini_map;
	public SurvivalLevelsManager All_Levels;

	public GameObject Cross_Hair_Obj;

	public GameObject Jungle_Env;
	public GameObject UnderWater_Env;
	public Material UnderWater_Sky;

	/// <summary>
	/// Static, so other scripts can read it, and loading a scene does not reset it; LevelFailed,
	/// TimesUp and LevelCompleted set it to true.
	/// </summary>
	public static bool  Level_End = false;

	public static event Player_Info Player_Updated_Info;

	public AudioClip deathSound;
	public AudioSource Managers_Audio;
	/// <summary>
	/// True while the first-person body is active; SwitchControls reads it to pick the other body
	/// and then flips it, so the inspector value decides which body the first call shows.
	/// </summary>
	public bool Is_Character_Or_FPs;
	/// <summary>
	/// Starts false, so the first Hide_Or_Display_Controlls call shows MAinCanvas.
	/// </summary>
	bool Controls_On_Off;
	int current_toturial_index;
	[HideInInspector]
	public bool  reloading_time;

	/// <summary>
	/// On Android and iOS it hides the banner and preloads an interstitial; it also caches the
	/// switch button's Button component, which LevelCompleted and Current_Role_Activator use later.
	/// </summary>
	void Awake()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			AdNetwork.hideAdmob ();
			AdNetwork.PreLoad_AdMobInterstitial ();
		}

			SwitchControl_Btn_Btn = SwitchControl_Btn.GetComponent<Button> ();
			SwitchControl_Btn.enabled = true;
			SwitchControl_Btn_Btn.enabled = true;
	}
	void Start ()
	{

		// Looked up by the name of a spawned clone, so it can be null; every later use checks it
		// first.
		Cross_Hair_Obj = GameObject.Find ("Crosshair(Clone)");
		if (Cross_Hair_Obj) {
			Cross_Hair_Obj.SetActive (false);
		}

		// A far clip of 2 limits the first-person camera to its immediate surroundings until
		// ObjectiveDialogueOk_Button_Click raises it to 150.
		if (Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ()) {
			Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ().farClipPlane = 2;
		}
	}

	/// <summary>
	/// Levels 1 to 4 use Tutorial_First with the key "tutorial_first", and levels 5 to 20 use
	/// Tutorial with the key "tutorial". Each tutorial shows once, and later runs go straight to
	/// the objective dialog. Example: at level 7 with "tutorial" still 0, Tutorial shows and the
	/// key is saved as 1. Any other level value, including 0 when nothing is stored, matches no
	/// case and shows nothing.
	/// </summary>
	public void Tutorial_Or_Objective_Dialogue ()
	{
		switch (PlayerPrefs.GetInt ("Level")) {

		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
		case 19:
		case 20:
			if (PlayerPrefs.GetInt ("tutorial") == 1) {
				Tutorial.SetActive (false);
				ObjectiveDialogue.SetActive (true);
				MAinCanvas.SetActive (false);
			} else {
				Tutorial.SetActive (true);		
				PlayerPrefs.SetInt ("tutorial", 1);
				PlayerPrefs.Save ();
				ObjectiveDialogue.SetActive (false);
				
			}
			break;

		case 1:
		case 2:
		case 3:
		case 4:
			if (PlayerPrefs.GetInt ("tutorial_first") == 1) {
				Tutorial_First.SetActive (false);
				ObjectiveDialogue.SetActive (true);
				MAinCanvas.SetActive (false);
			} else {
				Tutorial_First.SetActive (true);


				PlayerPrefs.SetInt ("tutorial_first", 1);
				
				PlayerPrefs.Save ();
				ObjectiveDialogue.SetActive (false);
				
			}
			break;
		}
		Debug.Log("Tutorial_Or_Objective_Dialogue");
	}

	/// <summary>
	/// Closes whichever tutorial is open and hands over to the objective dialog.
	/// </summary>
	public void Toturial_Ok_Butten ()
	{
		Tutorial.SetActive (false);
		Tutorial_First.SetActive (false);
		ObjectiveDialogue.SetActive (true);
	}

	public void ObjectiveDialogueOk_Button_Click()

	{
		if (Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ()) {
			Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ().farClipPlane = 150;
		}
		// Spawn positions must be set first, because Current_Role_Activator then reparents the
		// player to a vehicle or copies positions between the two bodies.
		LevelPositions ();
		Current_Role_Activator ();
		ObjectiveDialogue.SetActive (false);
		foreach (GameObject objs in GeneralCanvas_Objects)
		{
			objs.SetActive (true);
		}
		if(All_Levels)
		All_Levels.Enable_MiniMaps_All_Animals ();
		mini_map.gameObject.SetActive(true);
		JeepMini_Map.SetActive (true);


		FadeAnim ();

		// The vehicle roles were activated by Current_Role_Activator; here their SimpleNavMove
		// starts moving them, and listeners and the minimap are told the first-person body is
		// active.
		if (All_Levels.levels_objectives_obj != null) {
			if (All_Levels.levels_objectives_obj.Is_Jeep_On_Way_Level) {
				JeepMover.GetComponent<SimpleNavMove> ().enabled = true;

				if (Player_Updated_Info != null) {
					Player_Updated_Info ("fps");

				}
				mini_map.UpdatePlayer_Transform ("fps");
			} else if (All_Levels.levels_objectives_obj.Is_Heli_Level) {
				Heli_.GetComponent<SimpleNavMove> ().enabled = true;
				
				if (Player_Updated_Info != null) {
					Player_Updated_Info ("fps");
					
				}
				mini_map.UpdatePlayer_Transform ("fps");
			} else if (All_Levels.levels_objectives_obj.Is_UnderWaterLevel) {
				Jungle_Env.SetActive (false);
				UnderWater_Env.SetActive (true);

				if (Player_Updated_Info != null) {
					Player_Updated_Info ("fps");
					
				}
				mini_map.UpdatePlayer_Transform ("fps");
				Managers_Audio.Stop ();
			}
		}

	}

	public void LoadHome()
	{
		// Time.timeScale is global and survives scene loads, so it is reset here in case the game
		// was paused.
		Time.timeScale = 1;
		SceneManager.LoadScene ("Home");
	}

	public void Refresh()
	{

		Time.timeScale = 1;
		SceneManager.LoadScene ("GamePlay");
	}

	public void Resume()
	{
		Time.timeScale = 1;
		PauseDialogue.SetActive (false);
	}
	/// <summary>
	/// Time.timeScale 0 stops physics and any WaitForSeconds coroutines until Resume. The static
	/// AlternateAd flag alternates providers on each pause. When it is true, a ready ad is shown,
	/// with the other SDK's interstitial as fallback, and the flag is cleared. When it is false,
	/// the third provider is shown and the flag is set.
	/// </summary>
	public void PauseAction()
	{
		Time.timeScale = 0;
		PauseDialogue.SetActive (true);

	
		if (AdNetworkID_Android.AlternateAd) {
		
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} 
			else {
				Chartboost.showInterstitial(CBLocation.Default);
			}
			AdNetworkID_Android.AlternateAd=false;

			Debug.Log("fals" + AdNetworkID_Android.AlternateAd);
		} else {
			AdNetwork.ShowAdcolonyAd ();
			
			AdNetworkID_Android.AlternateAd = true;
			Debug.Log("tr" + AdNetworkID_Android.AlternateAd);
		}

	}

	public void HideAllControls()
	{
		MAinCanvas.SetActive (false);
		GeneralCanvas.SetActive (false);
		Character_Objects [3].gameObject.SetActive (false);
	}

	public void LevelFailed()
	{
		HideAllControls ();
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "You Failed the Mission!!!";
		// Delay saves "GameOver" and loads the result scene after 2 seconds.
		StartCoroutine(Delay());
		Level_End = true;
	}
	public void LevelFailedWater()
	{
		// Hides only the main canvas and the minimap before showing the fail message.
		MAinCanvas.SetActive (false);
		mini_map.gameObject.SetActive(false);
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "You Missed the Target!!!";
		StartCoroutine(Delay());
	}

	public void LevelCompleted()
	{
		Level_End = true;

		// Disables the switch button so the body cannot change during the roughly 7-second
		// completion sequence.
		SwitchControl_Btn.gameObject.SetActive(false);
		SwitchControl_Btn.enabled = false;
		SwitchControl_Btn_Btn.enabled = false;
		StartCoroutine(LevelCompleteDelay());


	}

	public void TimesUp()
	{
		MAinCanvas.SetActive (false);
		GeneralCanvas.SetActive (false);
		Character_Objects [3].gameObject.SetActive (false);
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "Time's Up";
		Level_End = true;
		StartCoroutine(Delay());
	}

	/// <summary>
	/// Reuses the objective dialog. It hides child 1, rewrites the text of child 0's child 1 and
	/// closes after 3 seconds, so it depends on that child order.
	/// </summary>
	public void NextObjective_Message_Display  ()
	{
		ObjectiveDialogue.SetActive (true);
		ObjectiveDialogue.transform.GetChild (1).gameObject.SetActive (false);
		ObjectiveDialogue.transform.GetChild (0).transform.GetChild (1).GetComponent<Text> ().text = "-> Drive Ambulance To Hospital!!!";
		StartCoroutine(Delay_for_Message());
	}

	public void Hide_Or_Display_Controlls()
	{

		if (Controls_On_Off) {
			MAinCanvas.SetActive (false);
			Controls_On_Off=false;
		}
		else
		{

			MAinCanvas.SetActive (true);
			Controls_On_Off=true;
		}
	}

	/// <summary>
	/// The level flags are tested in order jeep, helicopter, underwater, and the first true one
	/// wins. Vehicle roles parent the first-person body to the vehicle so it rides along. With no
	/// objectives object or no flag set, the level is on foot: SwitchControls toggles bodies from
	/// the current Is_Character_Or_FPs, and the switch button is shown.
	/// </summary>
	public void Current_Role_Activator()
	{

		if (All_Levels.levels_objectives_obj != null && All_Levels.levels_objectives_obj.Is_Jeep_On_Way_Level) {
				JeepMover.SetActive (true);
				Fps_Player.transform.parent = JeepMover.transform;
				Fps_Player.transform.position = JeepMover_Pos.transform.position;
				Fps_Player.transform.rotation = JeepMover_Pos.transform.rotation;

                Fps_Player.transform.localEulerAngles = JeepMover_Pos.transform.localEulerAngles;
				MAinCanvas.SetActive (true);
				Fps_Objects [5].gameObject.SetActive (false);
				Fps_Objects [6].gameObject.SetActive (false);
				if (Cross_Hair_Obj) {
					Cross_Hair_Obj.SetActive (true);
				}
				FadeAnim ();
				Debug.Log ("Is_Jeep_On_Way_Level" + All_Levels.levels_objectives_obj.Is_Jeep_On_Way_Level);
		}
		else if (All_Levels.levels_objectives_obj != null && All_Levels.levels_objectives_obj.Is_Heli_Level) {
				Heli_.SetActive (true);
				Fps_Player.transform.parent = Heli_.transform;
				Fps_Player.transform.position = Heli_Pos.transform.position;
				Fps_Player.transform.localEulerAngles = Heli_Pos.transform.localEulerAngles;
				MAinCanvas.SetActive (true);
				Fps_Objects [5].gameObject.SetActive (false);
				Fps_Objects [6].gameObject.SetActive (false);
				// The helicopter view needs a 2000 far clip and a -40 minimum pitch to see the
				// ground from above.
				if (Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ()) {
					Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ().farClipPlane =2000;
					Fps_Objects [3].gameObject.GetComponent<SmoothMouseLook> ().minimumY = -40;
				}

				if (Cross_Hair_Obj) {
					Cross_Hair_Obj.SetActive (true);
				}
				FadeAnim ();
				Debug.Log ("Is_Heli_Level" + All_Levels.levels_objectives_obj.Is_Heli_Level);
		}

		else if (All_Levels.levels_objectives_obj != null && All_Levels.levels_objectives_obj.Is_UnderWaterLevel) {
				RenderSettings.skybox=UnderWater_Sky;
				Fps_Player.transform.position = Under_Water_Pos.transform.position;
				Fps_Player.transform.localEulerAngles = Under_Water_Pos.transform.localEulerAngles;
				MAinCanvas.SetActive (true);
				Fps_Objects [5].gameObject.SetActive (false);
				Fps_Objects [6].gameObject.SetActive (false);
				if (Fps_Objects [3].gameObject.GetComponentInChildren<Camera> ()) {
					// Caps the upward pitch at 35 underwater.
					Fps_Objects [3].gameObject.GetComponent<SmoothMouseLook> ().maximumY = 35;
				}

				if (Cross_Hair_Obj) {
					Cross_Hair_Obj.SetActive (true);
				}
				FadeAnim ();
				Debug.Log ("Is_UnderWaterLevel" + All_Levels.levels_objectives_obj.Is_UnderWaterLevel);
		}

		else {
			SwitchControls ();
			SwitchControl_Btn_Btn.gameObject.SetActive (true);
			Debug.Log ("switccccc");
		}
	}

	/// <summary>
	/// Copies the outgoing body's transform onto the incoming one before activating it, so the swap
	/// keeps the player in place. The minimap and the event are told "chrt" or "fps". The button
	/// sprite shows the mode it will switch to next: the gun while the character is active, and the
	/// character while first-person is active.
	/// </summary>
	public void SwitchControls()
	{
		if(Is_Character_Or_FPs) {
			foreach (GameObject _objs in Fps_Objects) {
				_objs.SetActive (false);
				ThirdpersonPlayer_.transform.position = Fps_Player.transform.position;
				ThirdpersonPlayer_.transform.rotation = Fps_Player.transform.rotation;
				Character_Objects [2].transform.position = ThirdpersonPlayer_.transform.position;
				Character_Objects [2].transform.rotation = ThirdpersonPlayer_.transform.rotation;
			}

			foreach (GameObject _objs in Character_Objects) {
				_objs.SetActive (true);
				Character_Objects [2].GetComponent<PlayerCamera> ().enabled = true;
			}
			Jeep.SetActive (true);
			Is_Character_Or_FPs = false;
			mini_map.UpdatePlayer_Transform ("chrt");
			SwitchControl_Btn.sprite=Gun_Image;
			if (Player_Updated_Info != null) {
				Player_Updated_Info ("chrt");
				
			}

			 Debug.Log("info" + Player_Updated_Info);
			if (Cross_Hair_Obj) {
				Cross_Hair_Obj.SetActive (false);
			}
		}
		else
		{
			foreach (GameObject objs in Character_Objects) {
				objs.SetActive (false);
			}
			foreach (GameObject validobje in Fps_Objects) {
				Fps_Player.transform.position = ThirdpersonPlayer_.transform.position;
				Fps_Player.transform.rotation = ThirdpersonPlayer_.transform.rotation;
				Fps_Player.transform.localEulerAngles = ThirdpersonPlayer_.transform.localEulerAngles;
				validobje.SetActive (true);
			}

			Jeep.SetActive (true);
			Is_Character_Or_FPs = true;

			mini_map.UpdatePlayer_Transform ("fps");
			SwitchControl_Btn.sprite=Character_Image;
			if (Player_Updated_Info != null) {
				Player_Updated_Info ("fps");
				
			} 
			if (Cross_Hair_Obj) {
				Cross_Hair_Obj.SetActive (true);
			}

			 Debug.Log ("info" + Player_Updated_Info);
		}

		FadeAnim ();
	}

	/// <summary>
	/// false always hides the button. true shows it only on on-foot levels, and does nothing when
	/// there is no objectives object.
	/// </summary>
	public void Handle_Switch_Controls_Btn(bool val)
	{

		switch (val) {
		case false:
			SwitchControl_Btn_Btn.gameObject.SetActive(false);	
			break;
		case true:
			if(All_Levels.levels_objectives_obj!= null)
			if(!All_Levels.levels_objectives_obj.Is_Jeep_On_Way_Level && !All_Levels.levels_objectives_obj.Is_UnderWaterLevel && !All_Levels.levels_objectives_obj.Is_Heli_Level)
			{
				SwitchControl_Btn_Btn.gameObject.SetActive(true);
			}
			break;
		}
	}

	/// <summary>
	/// Maps the saved level to a spawn slot and places both bodies at the same point. Levels 5, 9
	/// and 17 use slot 0; 6, 10 and 18 slot 1; 7 and 13 slot 2; 8 and 14 slot 3. Other levels keep
	/// their scene placement.
	/// </summary>
	public void LevelPositions ()
	{
		switch (PlayerPrefs.GetInt ("Level")) {

		case 5:
		case 9:
		case 17:
			Fps_Player.transform.position = fps_pos[0].transform.position;
			Fps_Player.transform.localEulerAngles = fps_pos[0].transform.localEulerAngles;
			ThirdpersonPlayer_.transform.position = fps_pos[0].transform.position;
			ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[0].transform.localEulerAngles;
			Jeep.transform.position =jeep_pos[0].transform.position;
			Jeep.transform.localEulerAngles = jeep_pos[0].transform.localEulerAngles;
			break;

		case 6:
		case 10:
		case 18:
			Fps_Player.transform.position = fps_pos[1].transform.position;
			Fps_Player.transform.localEulerAngles = fps_pos[1].transform.localEulerAngles;
			ThirdpersonPlayer_.transform.position = fps_pos[1].transform.position;
			ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[1].transform.localEulerAngles;
			Jeep.transform.position =jeep_pos[1].transform.position;
			Jeep.transform.localEulerAngles = jeep_pos[1].transform.localEulerAngles;
			break;

		case 7:
		case 13:
			Fps_Player.transform.position = fps_pos[2].transform.position;
			Fps_Player.transform.localEulerAngles = fps_pos[2].transform.localEulerAngles;
			ThirdpersonPlayer_.transform.position = fps_pos[2].transform.position;
			ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[2].transform.localEulerAngles;
			Jeep.transform.position =jeep_pos[2].transform.position;
			Jeep.transform.localEulerAngles = jeep_pos[2].transform.localEulerAngles;
			break;

		case 8:
		case 14:
			Fps_Player.transform.position = fps_pos[3].transform.position;
			Fps_Player.transform.localEulerAngles = fps_pos[3].transform.localEulerAngles;
			ThirdpersonPlayer_.transform.position = fps_pos[3].transform.position;
			ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[3].transform.localEulerAngles;
			Jeep.transform.position =jeep_pos[3].transform.position;
			Jeep.transform.localEulerAngles = jeep_pos[3].transform.localEulerAngles;
			break;
		}
	}


	/// <summary>
	/// Resets the speed to 1 so the clip plays forward, then plays the Animation's default clip.
	/// </summary>
	public void FadeAnim ()
	{
		fade_Bg.gameObject.SetActive (true);
		fade_Bg ["fadeAnimation"].speed = 1;
		fade_Bg.Play ();
		Debug.Log ("fadeAnim");
	}

	public void EnableObjectiveOk_Btn (bool val)
	{
		ObjectiveDialogue_Ok_Btn.interactable= val;
	}

	/// <summary>
	/// After the die trigger and death sound, it waits 4 seconds and calls LevelFailed, which waits
	/// 2 more seconds, so the result scene loads about 6 seconds after death.
	/// </summary>
	public void Character_Death()
	{
		ThirdpersonPlayer_.GetComponent<Animator> ().SetTrigger ("die");
		HideAllControls ();
		
		if (deathSound && All_Levels.GetComponent<AudioSource> ()) {
			All_Levels.GetComponent<AudioSource> ().PlayOneShot (deathSound);
		}


		StartCoroutine(Delay_for_Character_Death());
	}
	IEnumerator Delay_for_Character_Death()
	{
		yield return new WaitForSeconds (4);
		LevelFailed ();
	}


	IEnumerator Delay_for_Message()
	{
		yield return new WaitForSeconds (3);
		ObjectiveDialogue.SetActive (false);
	}

	/// <summary>
	/// Shared by the fail and time-up paths.
	/// </summary>
	IEnumerator Delay()
	{
		yield return new WaitForSeconds (2);
		PlayerPrefs.SetString ("LevelEnd", "GameOver");
		PlayerPrefs.Save ();
		SceneManager.LoadScene ("LevelComplet");
	}

	/// <summary>
	/// Staged ending: after 2 seconds it hides the HUD, after 2 more it shows the result dialog
	/// with the success text and saves "complete", and after a final 3 seconds it loads the result
	/// scene. These are scaled-time waits, so a paused game stalls them.
	/// </summary>
	IEnumerator LevelCompleteDelay()
	{
		yield return new WaitForSeconds (2);
		MAinCanvas.SetActive (false);
		foreach (GameObject objs in GeneralCanvas_Objects)
		{
			objs.SetActive (false);
		}
		mini_map.gameObject.SetActive(false);
		yield return new WaitForSeconds (2);
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "Mission Completed!!!";
		
		PlayerPrefs.SetString ("LevelEnd", "complete");
		PlayerPrefs.Save ();
		yield return new WaitForSeconds (3);
		SceneManager.LoadScene ("LevelComplet");
	}
}
