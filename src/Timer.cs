/*
 * Counts a level's time down in this object's Text. Start clears the saved end flags and sets
 * minutes from the saved Level. Update removes one second for every 100 hundredths that pass, and
 * at 0 : 0 it saves a game-over result and calls game_contr.TimesUp.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
	float minutes;
	float seconds;
	float miliseconds;
	public GameController game_contr;

	void Start()
	{
		// Time.deltaTime scales with timeScale, so a leftover 0 would freeze the countdown.
		Time.timeScale=1;
		PlayerPrefs.SetString ("LevelEnd", "");
		PlayerPrefs.SetInt ("timeUp", 0);
		PlayerPrefs.Save ();
		switch(PlayerPrefs.GetInt("Level").ToString())
		{
		
		case "1":	minutes=5;
		break;

		case "2":	minutes=5;
		break;

		case "3":	minutes=5;
		break;

		case "4":	minutes=8;
		break;

		case "5":	minutes=8;
		break;

		case "6":	minutes=8;
		break;

		case "7":	minutes=10;
		break;

		case "8":	minutes=10;
		break;

		case "9":	minutes=10;
		break;

		case "10":	minutes=10;
		break;

		case "11":	minutes=10;
		break;

		case "12":	minutes=10;
		break;

		case "13":	minutes=10;
		break;

		case "14":	minutes=10;
		break;

		case "15":	minutes=10;
		break;

		case "16":	minutes=10;
		break;

		case "17":	minutes=10;
		break;

		case "18":	minutes=10;
		break;

		case "19":	minutes=10;
		break;

		case "20":	minutes=10;
		break;

		}


	}

	void Update()
	{
		// All three fields start at 0. So with minutes 5, the first frame rolls over to 4 and
		// seconds 59, and shows 4 : 59.
		if (miliseconds <= 0)
		{
			if (seconds <= 0)
			{
				minutes--;
				seconds = 59;
			}
			    else if (seconds >= 0)
			{
				seconds--;
			}
			miliseconds = 100;
		}
		miliseconds -= Time.deltaTime*100;
		this.gameObject.GetComponent<Text> ().text = string.Format ("{0} : {1}", minutes, seconds);
		if(minutes==0 && seconds==0)
		{

			PlayerPrefs.SetString ("LevelEnd", "GameOver");
			PlayerPrefs.SetInt ("timeUp", 1);
			PlayerPrefs.Save ();

		game_contr.TimesUp();
		// This stops Update, so TimesUp is called only once.
		this.enabled = false;
		}
	}
	IEnumerator TimesUp_Delay()
	{
	yield return new WaitForSeconds (3);
	}
}
