/*
 * Drives an item selection screen that steps through two parallel arrays, All_Items and
 * Item_Buttons, showing the entry at Current_Item_Index in each. Navigation swaps visibility
 * between neighbouring indices and closes open dialogues; PlayBtn either saves the choice and
 * loads GamePlay or hands off to the button's Button_Click when the item is not playable. Some
 * saved levels restrict the screen to a single sniper item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSelectionScript : MonoBehaviour
{
    /// <summary>
    /// Static, so the values survive the scene change to Levels; nothing shown here resets them to
    /// false.
    /// </summary>
    public static bool UseAccel = false;
    public static bool UseSteerr = false;
    public GameObject[] All_Items;
    /// <summary>
    /// Shared index into both All_Items and Item_Buttons, so the two arrays must list matching
    /// entries in the same order.
    /// </summary>
    private int Current_Item_Index;
    public GameObject Loading_image;
    public Items_[] Item_Buttons;
    public GameObject UnlockDialogue;
    public GameObject WatchVideo_Dialogue;
    public GameObject NoVideo_Dialogue;

    public AudioClip ClickSound;

    public GameObject Forward_Btn;
    public GameObject Reverse_Btn;

    void Awake ()
		{
		}

    // Use this for initialization
    private void Start()
    {
        Current_Item_Index = 0;
        
        // Banner ads are hidden only on iOS and Android builds.
        if((Application.platform == RuntimePlatform.IPhonePlayer)||(Application.platform==RuntimePlatform.Android))
{
        AdNetwork.hideAdmob();
}        
        
        // For saved levels 4, 12, 15, 16 and 19, only the sniper pickup and its button stay shown,
        // with automatic unlocking switched on; other levels keep the inspector setup.
        switch (PlayerPrefs.GetInt("Level"))
        {
            case 4:
            case 12:
            case 15:
            case 16:
            case 19:
             foreach (GameObject item in All_Items)
            {
                 item.SetActive(false);
                 if (item.name.Equals("Pickup_Sniper"))
                {
                    item.SetActive(true);
                }
            }

            foreach (Items_ item in Item_Buttons)
            {
                item.gameObject.transform.parent.gameObject.SetActive(false);
                if (item.gameObject.name.Equals("Pickup_Sniper"))
                {
                    item.gameObject.transform.parent.gameObject.SetActive(true);
                    item.gameObject.GetComponent<Auto_Unlock>().enabled = true;
                }
            }
            
            // Index 0 is overwritten with the entries at index 2, so the default selection and
            // PlayBtn use that item; this matches the sniper only when it sits at index 2.
            All_Items[0] = All_Items[2];
            Item_Buttons[0] = Item_Buttons[2];
 
            // Hiding navigation keeps the index fixed at 0.
            Forward_Btn.SetActive(false);
            Reverse_Btn.SetActive(false);
                
                
                break;
        }
    }

    public void SelectNext()
    {
        Current_Item_Index++;
        // Stepping past the end wraps: with three items, index 2 becomes 3, fails this test, and
        // everything is hidden before index 0 is shown.
        if (Current_Item_Index < All_Items.Length)
        {
            All_Items[Current_Item_Index].gameObject.SetActive(true);
            All_Items[Current_Item_Index - 1].gameObject.SetActive(false);

            Item_Buttons[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive(true);
            Item_Buttons[Current_Item_Index - 1].gameObject.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            for (int i = 0; i < All_Items.Length; i++)
            {
                All_Items[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < Item_Buttons.Length; i++)
            {
                Item_Buttons[i].gameObject.transform.parent.gameObject.SetActive(false);
            }

            Current_Item_Index = 0;
            All_Items[Current_Item_Index].gameObject.SetActive(true);
            Item_Buttons[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive(true);
        }

        UnlockDialogue.SetActive(false);
        WatchVideo_Dialogue.SetActive(false);
        NoVideo_Dialogue.SetActive(false);
        Click_Sound();
    }

    public void SelectPrev()
    {
        // No backward wrap: at index 0 only the dialogues close and the click sound plays.
        if (Current_Item_Index > 0)
        {
            Current_Item_Index--;
            All_Items[Current_Item_Index].gameObject.SetActive(true);
            All_Items[Current_Item_Index + 1].gameObject.SetActive(false);

            Item_Buttons[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive(true);
            Item_Buttons[Current_Item_Index + 1].gameObject.transform.parent.gameObject.SetActive(false);
            Debug.Log("current_Index" + Current_Item_Index);
        }

        UnlockDialogue.SetActive(false);
        WatchVideo_Dialogue.SetActive(false);
        NoVideo_Dialogue.SetActive(false);
        Click_Sound();
    }

    public void PlayBtn()
    {
        // Only an item whose Item_Status is true loads the game; otherwise its button's
        // Button_Click runs.
        if (Item_Buttons[Current_Item_Index].Item_Status)
        {
            PlayerPrefs.SetString("SelectedCArs", All_Items[Current_Item_Index].gameObject.name);
			PlayerPrefs.SetInt ("SelectedCArsIndex", Current_Item_Index);
            PlayerPrefs.Save();

            Loading_image.SetActive(true);
            if (GetComponent<AudioSource>() != null)
            {
                GetComponent<AudioSource>().Stop();
            }

            Click_Sound();
            All_Items[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive(false);
            Debug.Log("Current_Item_Index" + All_Items[Current_Item_Index].gameObject.name);
            // LoadScene completes on the next frame, so the loading image activated above can
            // appear first.
            SceneManager.LoadScene("GamePlay");
        }
        else
        {
            Debug.Log("Not Availabe");
            Item_Buttons[Current_Item_Index].Button_Click();
        }
    }


    private IEnumerator delayLoadLEvel()
    {
        yield return new WaitForSeconds(2.1f);
        SceneManager.LoadScene("ModeSelection");
    }
    
        public void Goes_Free_Mode()
    {
        SceneManager.LoadScene("Levels");
        Loading_image.SetActive(true);
        UseSteerr = true;
    }
    public void Goes_Career_Mode()
    {
        UseAccel = true;
        SceneManager.LoadScene("Levels");
        Loading_image.SetActive(true);
    }
    public void Goes_Butten()
    {
        SceneManager.LoadScene("Levels");
        Loading_image.SetActive(true);
    }
    public void Back_Btn()
    {
        SceneManager.LoadScene("Home");
    }

    public void Click_Sound()
    {
        // PlayOneShot lets quick repeated clicks overlap instead of restarting the clip; the main
        // camera must carry an AudioSource.
        Camera.main.GetComponent<AudioSource>().PlayOneShot(ClickSound);
    }
}
