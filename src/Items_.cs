using UnityEngine;

/// <summary>
/// One shop item. A purchase that CurrentCash saved under the item's name is restored on Start.
/// </summary>
public class Items_ : MonoBehaviour
{
	public float cost_;
	public bool Item_Status;
	public GameObject[] LockingChild_Images;
	public bool Is_Get_Free_Coins_By_video;
	public float Free_Coins_Amount;

	CurrentCash current_Cash;

	void Start ()
	{
		current_Cash = FindObjectOfType<CurrentCash> ();
		if (PlayerPrefs.GetInt (gameObject.name + "_Item_Status") == 1 || PlayerPrefs.GetInt (gameObject.name + "_Item_video") == 1) {
			Unlock_ ();
		}
	}

	/// <summary>
	/// Opens the unlock dialogue with this item's price, or the watch-video dialogue for a free-coins item.
	/// </summary>
	public void Button_Click ()
	{
		current_Cash.HidingObject_Name (this);
		if (Is_Get_Free_Coins_By_video) {
			current_Cash.Show_Rewarded_VideoAd ();
		} else {
			current_Cash.UnlockItem (cost_);
		}
	}

	/// <summary>
	/// Unlocks the item and saves it as a coin purchase does; Auto_Unlock takes the coins.
	/// </summary>
	public void Auto_Unlock_ ()
	{
		Unlock_ ();
		PlayerPrefs.SetInt (gameObject.name + "_Item_Cash", 1);
		PlayerPrefs.SetInt (gameObject.name + "_Item_Status", 1);
		PlayerPrefs.Save ();
	}

	void Unlock_ ()
	{
		Item_Status = true;
		foreach (GameObject Lock_img in LockingChild_Images) {
			if (Lock_img != null) {
				Lock_img.SetActive (false);
			}
		}
	}
}
