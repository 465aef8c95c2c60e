/*
 * Mirrors the FPSPlayer's hit points in a health slider and lowers them in steps of 10 with a red
 * flash. It reports death or failure to a GameController on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPS_Player_Health : MonoBehaviour
{

	public Slider Hslider;
	public GameObject PickUpBtn_;
	public FPSPlayer fps_;

	float hit_val;

	GameController game_controler;
	public Animation Red_bg;

	void Start()
	{

		Hslider.maxValue = fps_.hitPoints;
		hit_val = fps_.hitPoints;
		Hslider.value = hit_val;
		// If there is no GameController on this object, SendFailInfo and the death at 0.5 do nothing.
		if (GetComponent<GameController>())
		{
			game_controler = GetComponent<GameController>();
		}
	}

	/// <summary>
	/// Syncs the slider with hit_val, resetting both to fps_.hitPoints when hit_val is not below
	/// it.
	/// </summary>
	public void DecreaseHealth(float val)
	{

		if (hit_val < fps_.hitPoints)
		{
			Hslider.value = hit_val;
		}
		else
		{
			Hslider.value = fps_.hitPoints;
			hit_val = fps_.hitPoints;
		}


	}

	public void PickUpBtn(bool val)
	{

		PickUpBtn_.SetActive(val);
	}


	public void SendFailInfo()
	{

		if (game_controler)
		{

			game_controler.LevelFailed();

		}
	}

	public void Normal_Health_Dec()
	{


		if (Hslider.value > 0.5f)
		{
			// Example: starting from 100, the tenth call leaves 0, which triggers Character_Death.
			// Later calls then fail the test above and change nothing.
			hit_val -= 10;
			Hslider.value = hit_val;

			fps_.hitPoints = hit_val;


			if (Hslider.value <= 0.5f && game_controler)
			{
				game_controler.Character_Death();

			}


			Red_bg.gameObject.SetActive(true);
			Red_bg.Play();
		}


	}


}
