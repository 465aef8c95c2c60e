/*
 * Exercises the item shop and the car selection screen. Open_Shop builds the shop from scratch
 * with three items priced 100, 200 and 300, where item 0 is unlocked and shown and the others are
 * locked and hidden. It wires CurrentCash, CarSelectionScript and an Auto_Unlock on the sniper
 * item to the same dialogues. Tests call button handlers directly and read back active flags,
 * texts, the loaded scene and PlayerPrefs keys built from each item's name. Video tests pass true
 * to Advertisement.Initialize where a video should be available and false where none should be.
 * CarSelectionScript1 is tested on its own objects.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class Shop_Tests : Game_Test
{
	/// <summary>
	/// Set by Open_Shop and used by the handlers in each test; xUnit creates a new instance for
	/// every test, so these never carry over.
	/// </summary>
	CarSelectionScript select;
	CurrentCash cash;
	GameObject[] models = new GameObject[3];
	Items_[] items = new Items_[3];

	/// <summary>
	/// Unlike the helper in Actor_Tests, this one fixes z at 0 and lets a test choose whether the
	/// object starts active.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		return Level_Scene.Obj (name, parent, 0, active);
	}

	/// <summary>The shop screen as its scene holds it: three items (the last is Pickup_Sniper, costing
	/// 300), the coin dialogues, the main camera.</summary>
	void Open_Shop (float coins)
	{
		GameObject camera = Obj ("Main Camera");
		// The MainCamera tag is what Camera.main looks up; its AudioSource is the one browsing is
		// expected to play.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		cash = Obj ("CurrentCash").AddComponent<CurrentCash> ();
		cash.gameObject.AddComponent<Unity_Ads_RewardedVideo> ();
		cash.Current_Cash = coins;
		cash.Cash_Text = Obj ("Cash").AddComponent<Text> ();
		cash.Coins_dnor_Text = Obj ("Coins_Donor", null, false).AddComponent<AnimateText> ();
		cash.Coins_dnor_Text.gameObject.AddComponent<Text> ();
		cash.UnlockDialogue = Obj ("UnlockDialogue", null, false);
		cash.Coin_Text_Dialogue = Obj ("Price", cash.UnlockDialogue).AddComponent<Text> ();
		cash.Unlocked_ = Obj ("Unlocked", cash.UnlockDialogue);
		cash.NotEnoughCash_ = Obj ("NotEnoughCash", cash.UnlockDialogue, false);
		cash.Success_ = Obj ("Success", cash.UnlockDialogue, false);
		cash.WatchVideoDialogue = Obj ("WatchVideo", cash.UnlockDialogue, false);
		cash.NoVideoDialogue = Obj ("NoVideo", cash.UnlockDialogue, false);

		select = Obj ("CarSelection").AddComponent<CarSelectionScript> ();
		select.Loading_image = Obj ("Loading", null, false);
		select.UnlockDialogue = cash.UnlockDialogue;
		select.WatchVideo_Dialogue = cash.WatchVideoDialogue;
		select.NoVideo_Dialogue = cash.NoVideoDialogue;
		select.Forward_Btn = Obj ("Forward");
		select.Reverse_Btn = Obj ("Reverse");
		GameObject all = Obj ("Items");
		string[] names = { "Item_1", "Item_2", "Pickup_Sniper" };
		for (int i = 0; i < 3; i++) {
			// Each item has a model under Items and a button, with the same name, in its own slot.
			// Only index 0's model and slot start active, and the lock image shows on items 1 and
			// 2.
			models [i] = Obj (names [i], all, i == 0);
			items [i] = Obj (names [i], Obj ("Slot_" + i, null, i == 0)).AddComponent<Items_> ();
			items [i].cost_ = 100 * (i + 1);
			items [i].LockingChild_Images = new[] { Obj ("Lock", items [i].gameObject, i > 0) };
		}
		items [0].Item_Status = true;
		select.All_Items = models;
		select.Item_Buttons = items;
		// Auto_Unlock starts disabled; the sniper-level and level 4 tests expect the shop to turn
		// it on.
		Auto_Unlock auto = items [2].gameObject.AddComponent<Auto_Unlock> ();
		auto.enabled = false;
		auto.item_ = items [2];
		auto.AllItems = all;
		auto.Auto_Unlock_dialogue = Obj ("AutoUnlockDialogue", null, false);
		auto.currency_text = cash.Cash_Text;
		Host.Frames (1);
	}

	/// <summary>Shows the second item, as the next button does, and opens its unlock dialogue.</summary>
	void Pick_Locked_Item ()
	{
		// A frame passes between SelectNext and PlayBtn, so the unlock dialogue opens for the item
		// that is now shown.
		select.SelectNext ();
		Host.Frames (1);
		select.PlayBtn ();
	}

	[Fact]
	public void Browsing_wraps_forward_and_stops_at_the_first ()
	{
		Open_Shop (0);
		// The unlock dialogue is opened first to show that moving to another item closes it.
		cash.UnlockDialogue.SetActive (true);
		select.SelectNext ();
		Assert.True (models [1].activeSelf && items [1].transform.parent.gameObject.activeSelf);
		Assert.False (models [0].activeSelf || items [0].transform.parent.gameObject.activeSelf);
		Assert.False (cash.UnlockDialogue.activeSelf);
		Assert.True (Camera.main.GetComponent<AudioSource> ().isPlaying);
		// From item 1, two more SelectNext calls pass item 2 and wrap to item 0; SelectPrev on
		// item 0 stays there instead of wrapping back.
		select.SelectNext ();
		select.SelectNext ();
		Assert.True (models [0].activeSelf);
		Assert.False (models [2].activeSelf);
		select.SelectPrev ();
		Assert.True (models [0].activeSelf);
	}

	[Fact]
	public void Playing_an_unlocked_item_saves_it_and_loads_the_level ()
	{
		Open_Shop (0);
		// Item 0 is unlocked, so PlayBtn saves its name and index, shows Loading, hides the Items
		// root and loads GamePlay.
		select.PlayBtn ();
		Assert.Equal ("Item_1", PlayerPrefs.GetString ("SelectedCArs"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectedCArsIndex"));
		Assert.True (select.Loading_image.activeSelf);
		Assert.False (models [0].transform.parent.gameObject.activeSelf);
		Assert.Equal ("GamePlay", Loaded_Scene);
	}

	[Fact]
	public void Sniper_levels_show_only_the_sniper ()
	{
		// Level 12 shows only Pickup_Sniper. Both Item_1 objects drop out of GameObject.Find,
		// which only finds active objects, and the arrows are hidden. With 0 coins PlayBtn then
		// opens the unlock dialogue priced 300.
		PlayerPrefs.SetInt ("Level", 12);
		Open_Shop (0);
		Assert.True (models [2].activeSelf && items [2].transform.parent.gameObject.activeSelf);
		Assert.Null (GameObject.Find ("Item_1"));
		Assert.False (select.Forward_Btn.activeSelf || select.Reverse_Btn.activeSelf);
		Assert.True (items [2].GetComponent<Auto_Unlock> ().enabled);
		Host.Frames (1);
		select.PlayBtn ();
		Assert.Equal ("300", cash.Coin_Text_Dialogue.text);
	}

	[Fact]
	public void Screen_buttons_load_their_scenes ()
	{
		Open_Shop (0);
		// CarSelectionScript loads Levels for both modes and Home on back, while
		// CarSelectionScript1 sends the same two modes to FreeMode and SceneChooseScreen.
		select.Goes_Free_Mode ();
		Assert.Equal ("Levels", Loaded_Scene);
		Assert.True (select.Loading_image.activeSelf);
		select.Back_Btn ();
		Assert.Equal ("Home", Loaded_Scene);
		select.Goes_Career_Mode ();
		Assert.Equal ("Levels", Loaded_Scene);

		CarSelectionScript1 cars = Obj ("Cars").AddComponent<CarSelectionScript1> ();
		cars.Loading_image = select.Loading_image;
		cars.Goes_Free_Mode ();
		Assert.Equal ("FreeMode", Loaded_Scene);
		cars.Goes_Career_Mode ();
		Assert.Equal ("SceneChooseScreen", Loaded_Scene);
	}

	[Fact]
	public void Car_selection_switches_cameras_locks_and_plays ()
	{
		CarSelectionScript1 cars = Obj ("Cars").AddComponent<CarSelectionScript1> ();
		cars.CarSelectionCamra = new[] { Obj ("Car_1"), Obj ("Car_2", null, false), Obj ("Car_3", null, false) };
		cars.Loading_image = Obj ("Loading", null, false);
		cars.Dailouge = Obj ("Lock_1", null, false);
		cars.Dialouge2 = Obj ("Lock_2", null, false);
		cars.LockDialogues_Btn = Obj ("Lock_Btn");
		Host.Frames (1);
		// Previous on the first camera stays there; Next moves to Car_2 and hides
		// LockDialogues_Btn.
		cars.Previous_SwitchCar ();
		Assert.True (cars.CarSelectionCamra [0].activeSelf);
		cars.Next_SwitchCar ();
		Assert.True (cars.CarSelectionCamra [1].activeSelf);
		Assert.False (cars.CarSelectionCamra [0].activeSelf || cars.LockDialogues_Btn.activeSelf);
		cars.LockDialogue_Btn ();
		Assert.True (cars.Dailouge.activeSelf);
		cars.Cancel_Btn ();
		Assert.False (cars.Dailouge.activeSelf);
		// With Comp_Lock set to Comp_Azad, the lock button no longer opens Dailouge on the second
		// car. On the third car it opens Dialouge2, and Next from there wraps to the first car and
		// closes it.
		PlayerPrefs.SetString ("Comp_Lock", "Comp_Azad");
		cars.LockDialogue_Btn ();
		Assert.False (cars.Dailouge.activeSelf);
		cars.Next_SwitchCar ();
		cars.LockDialogue_Btn ();
		Assert.True (cars.Dialouge2.activeSelf);
		cars.Next_SwitchCar ();
		Assert.True (cars.CarSelectionCamra [0].activeSelf);
		Assert.False (cars.CarSelectionCamra [2].activeSelf || cars.Dialouge2.activeSelf);

		// Play saves the shown car's name and loads LevelSelection2 after a delay between 0.4 and
		// 0.6 s.
		cars.Play_Btn_Selection ();
		Assert.Equal ("Car_1", PlayerPrefs.GetString ("SelectedCArs"));
		Assert.True (cars.Loading_image.activeSelf);
		Host.Seconds (0.4f);
		Assert.NotEqual ("LevelSelection2", Loaded_Scene);
		Host.Seconds (0.2f);
		Assert.Equal ("LevelSelection2", Loaded_Scene);
	}

	[Fact]
	public void The_first_run_seeds_the_coins_and_later_runs_keep_them ()
	{
		// On a first run TotalCoins is seeded from Current_Cash (500). Once First__Time_Cash is 1,
		// the saved 120 is shown instead of Current_Cash.
		Open_Shop (500);
		Assert.Equal (500, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal ("500", cash.Cash_Text.text);
		// Host.Clear lets Open_Shop rebuild the screen within the same test.
		Host.Clear ();
		PlayerPrefs.SetInt ("First__Time_Cash", 1);
		PlayerPrefs.SetFloat ("TotalCoins", 120);
		Open_Shop (500);
		Assert.Equal ("120", cash.Cash_Text.text);
	}

	[Fact]
	public void Buying_at_exactly_the_price_unlocks_the_item ()
	{
		// 200 coins against item 1's price of 200 shows that buying at equality is allowed and
		// leaves 0. Both Item_2_Item_Cash and Item_2_Item_Status are then stored as 1.
		Open_Shop (200);
		Pick_Locked_Item ();
		Assert.True (cash.UnlockDialogue.activeSelf && cash.Unlocked_.activeSelf);
		Assert.Equal ("200", cash.Coin_Text_Dialogue.text);
		cash.Unlock_Button ();
		Assert.Equal (0, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.Equal ("0", cash.Cash_Text.text);
		Assert.True (items [1].Item_Status);
		Assert.False (items [1].LockingChild_Images [0].activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Item_2_Item_Cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Item_2_Item_Status"));
		Assert.True (cash.Success_.activeSelf);
	}

	[Fact]
	public void One_coin_short_keeps_the_item_locked_and_cancel_closes ()
	{
		// 199 is one coin under the price of 200: NotEnoughCash shows, TotalCoins stays 199 and
		// the item stays locked.
		Open_Shop (199);
		Pick_Locked_Item ();
		cash.Unlock_Button ();
		Assert.True (cash.NotEnoughCash_.activeSelf);
		Assert.Equal (199, PlayerPrefs.GetFloat ("TotalCoins"));
		Assert.False (items [1].Item_Status);
		cash.Cancel ();
		Assert.False (cash.UnlockDialogue.activeSelf);
	}

	[Fact]
	public void Bought_items_stay_bought ()
	{
		// Either a paid status or a watched video, stored under the item's name, makes the item
		// count as bought once it is shown.
		PlayerPrefs.SetInt ("Item_2_Item_Status", 1);
		PlayerPrefs.SetInt ("Pickup_Sniper_Item_video", 1);
		Open_Shop (0);
		select.SelectNext ();
		Host.Frames (1);
		select.SelectNext ();
		Host.Frames (1);
		Assert.True (items [1].Item_Status && items [2].Item_Status);
		Assert.False (items [1].LockingChild_Images [0].activeSelf || items [2].LockingChild_Images [0].activeSelf);
	}

	[Fact]
	public void A_finished_video_unlocks_the_item ()
	{
		Advertisement.Initialize ("test", true);
		Open_Shop (0);
		Pick_Locked_Item ();
		// A finished video unlocks item 1, stores Item_2_Item_video and closes the unlock
		// dialogue, without spending coins.
		cash.WatchRewardedVideo_Ad ();
		Assert.True (items [1].Item_Status);
		Assert.Equal (1, PlayerPrefs.GetInt ("Item_2_Item_video"));
		Assert.False (items [1].LockingChild_Images [0].activeSelf || cash.UnlockDialogue.activeSelf);
	}

	[Fact]
	public void No_video_ready_shows_the_no_video_dialogue ()
	{
		Advertisement.Initialize ("test", false);
		Open_Shop (0);
		Pick_Locked_Item ();
		// With no video available, NoVideoDialogue opens and the item stays locked.
		cash.WatchRewardedVideo_Ad ();
		Assert.True (cash.NoVideoDialogue.activeSelf);
		Assert.False (items [1].Item_Status);
	}

	[Fact]
	public void A_video_for_free_coins_adds_them ()
	{
		Advertisement.Initialize ("test", true);
		Open_Shop (200);
		// A free-coins item opens WatchVideoDialogue instead. Watching adds Free_Coins_Amount, 200
		// + 50 = 250, without unlocking the item, and within 0.4 s the donor text reads 50+.
		items [1].Is_Get_Free_Coins_By_video = true;
		items [1].Free_Coins_Amount = 50;
		Pick_Locked_Item ();
		Assert.True (cash.WatchVideoDialogue.activeSelf);
		cash.WatchRewardedVideo_Ad ();
		Assert.Equal ("250", cash.Cash_Text.text);
		Assert.False (items [1].Item_Status);
		Host.Seconds (0.4f);
		Assert.Equal ("50+", cash.Coins_dnor_Text.GetComponent<Text> ().text);
	}

	[Fact]
	public void Auto_unlock_pays_for_an_affordable_sniper ()
	{
		// At level 4 with 500 coins, the 300 sniper is bought within 0.3 s, leaving 200.
		// Pickup_Sniper_Item_Status is saved, the Items root is hidden and the auto-unlock
		// dialogue is shown.
		PlayerPrefs.SetInt ("Level", 4);
		Open_Shop (500);
		Host.Seconds (0.3f);
		Assert.True (items [2].Item_Status);
		Assert.Equal (1, PlayerPrefs.GetInt ("Pickup_Sniper_Item_Status"));
		Assert.Equal ("200", cash.Cash_Text.text);
		Assert.False (models [2].transform.parent.gameObject.activeSelf);
		Assert.True (items [2].GetComponent<Auto_Unlock> ().Auto_Unlock_dialogue.activeSelf);
	}
}
