/*
 * Handles coin purchases and rewarded-video unlocks for shop items, keeping the coin total in the
 * "TotalCoins" PlayerPref and showing it in Cash_Text. HidingObject_Name picks an item, and
 * UnlockItem opens the dialogue with its price. Unlock_Button or the rewarded-video path then
 * unlocks it by hiding its lock images, saving flags under its object name and setting
 * Item_Status. Inside UnlockDialogue, every method leaves at most one of the panels Unlocked_,
 * NotEnoughCash_, Success_, WatchVideoDialogue and NoVideoDialogue showing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CurrentCash : MonoBehaviour
{
    public Text Cash_Text;
    public AnimateText Coins_dnor_Text;

    public float Current_Cash;
    public GameObject UnlockDialogue;
    public Text Coin_Text_Dialogue;

    public GameObject Unlocked_;
    public GameObject NotEnoughCash_;
    public GameObject Success_;
    public GameObject WatchVideoDialogue;
    public GameObject NoVideoDialogue;

    /// <summary>
    /// Item picked by HidingObject_Name and read by UnlockItem, Unlock_Button and Rewarding_Player,
    /// so that call must come first.
    /// </summary>
    Items_ Current_Purchasing_Obj;
    float RequiredAmount;



    void Start()
    {

        // On the first run only, the inspector value Current_Cash seeds the saved total. The
        // First__Time_Cash flag stops later runs from resetting it.
        if (PlayerPrefs.GetInt("First__Time_Cash") != 1)
        {
            PlayerPrefs.SetFloat("TotalCoins", Current_Cash);
            PlayerPrefs.SetInt("First__Time_Cash",1);
            PlayerPrefs.Save();
        
        }

        Cash_Text.text = PlayerPrefs.GetFloat("TotalCoins").ToString();
    }



    /// <summary>
    /// The dialogue opens only when the chosen item is active in the hierarchy. The price is kept
    /// in RequiredAmount for Unlock_Button.
    /// </summary>
    public void UnlockItem(float RecieveAmount)
    {

        if (Current_Purchasing_Obj.gameObject.activeInHierarchy)
        {
            if (UnlockDialogue != null)
            {
                UnlockDialogue.SetActive(true);
            }

            Unlocked_.SetActive(true);
            NotEnoughCash_.SetActive(false);
            WatchVideoDialogue.SetActive(false);
            Success_.SetActive(false);
            NoVideoDialogue.SetActive(false);

            RequiredAmount = RecieveAmount;
            Coin_Text_Dialogue.text = RequiredAmount.ToString();
    }
}



    public void HidingObject_Name(Items_ Current_Item_Obj)
    {
        if (Current_Item_Obj != null)
        {
            Current_Purchasing_Obj = Current_Item_Obj;
        }
    }


    public void Unlock_Button()
    {
      
            // Example: with 500 coins and a price of 300, the total becomes 200 and the Success_
            // panel shows. With 150 coins and a price of 300, NotEnoughCash_ shows and nothing is
            // saved.
            if (RequiredAmount <= PlayerPrefs.GetFloat("TotalCoins"))
            {
                PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") - RequiredAmount);
                PlayerPrefs.Save();

                Cash_Text.text = PlayerPrefs.GetFloat("TotalCoins").ToString();


                if (Current_Purchasing_Obj.gameObject != null)
                {
                    foreach (GameObject Lock_img in Current_Purchasing_Obj.LockingChild_Images)
                    {

                        if (Lock_img != null)
                        {
                            Lock_img.SetActive(false);

                        }

                    }

          


             // These keys are built from the item's object name, so items need distinct names to
             // keep their unlock states apart.
             PlayerPrefs.SetInt(Current_Purchasing_Obj.gameObject.name + "_Item_Cash", 1);
             PlayerPrefs.SetInt(Current_Purchasing_Obj.gameObject.name + "_Item_Status", 1);
             PlayerPrefs.Save();


             Current_Purchasing_Obj.Item_Status = true;
        }






                UnlockDialogue.SetActive(true);

                Unlocked_.SetActive(false);
                NotEnoughCash_.SetActive(false);
                WatchVideoDialogue.SetActive(false);
                NoVideoDialogue.SetActive(false);
                Success_.SetActive(true);




            }
            else
            {
                Unlocked_.SetActive(false);
                WatchVideoDialogue.SetActive(false);
                NoVideoDialogue.SetActive(false);
                NotEnoughCash_.SetActive(true);

            }


        ClickSound();
    }



    public void Cancel()
    {

        if (UnlockDialogue != null)
        {
            UnlockDialogue.SetActive(false);
        }
        Unlocked_.SetActive(true);
        NotEnoughCash_.SetActive(false);
        Success_.SetActive(false);
        WatchVideoDialogue.SetActive(false);
        NoVideoDialogue.SetActive(false);

        ClickSound();
    }



    public void Show_Rewarded_VideoAd()
    {

        Unlocked_.SetActive(false);
        NotEnoughCash_.SetActive(false);
        Success_.SetActive(false);
        NoVideoDialogue.SetActive(false);
        WatchVideoDialogue.SetActive(true);
    }


    public void WatchRewardedVideo_Ad()
    {
        if (GetComponent<Unity_Ads_RewardedVideo>())
        {
            GetComponent<Unity_Ads_RewardedVideo>().Show_RewardedVideo_Unity();

        }

        ClickSound();
    }




    /// <summary>
    /// Handles the result of a rewarded video. When val is true, it grants the item's
    /// Free_Coins_Amount if Is_Get_Free_Coins_By_video is set, or else unlocks the item and saves
    /// its "_Item_video" flag. When val is false, it shows NoVideoDialogue.
    /// </summary>
    public void Rewarding_Player(bool val)
    {
        if (val)
        {
            if (Current_Purchasing_Obj != null && Current_Purchasing_Obj.Is_Get_Free_Coins_By_video)
            {

                PlayerPrefs.SetFloat("TotalCoins", (PlayerPrefs.GetFloat("TotalCoins") + Current_Purchasing_Obj.Free_Coins_Amount));
                PlayerPrefs.Save();

                Cash_Text.text = PlayerPrefs.GetFloat("TotalCoins").ToString();

                Unlocked_.SetActive(false);
                NotEnoughCash_.SetActive(false);
                Success_.SetActive(false);
                WatchVideoDialogue.SetActive(false);
                NoVideoDialogue.SetActive(false);
                UnlockDialogue.SetActive(false);
                // Shows the awarded amount after the dialogue has been closed.
                StartCoroutine(Manage_Coins_Donor_Anim());

                Debug.Log("vall" + val);

            }
            else if (Current_Purchasing_Obj != null)
            {


                foreach (GameObject Lock_img in Current_Purchasing_Obj.LockingChild_Images)
                {

                    if (Lock_img != null)
                    {
                        Lock_img.SetActive(false);

                    }

                }



                PlayerPrefs.SetInt(Current_Purchasing_Obj.gameObject.name + "_Item_video", 1);
                PlayerPrefs.Save();


                Current_Purchasing_Obj.Item_Status = true;




                Unlocked_.SetActive(false);
                NotEnoughCash_.SetActive(false);
                Success_.SetActive(false);
                WatchVideoDialogue.SetActive(false);
                NoVideoDialogue.SetActive(false);
                UnlockDialogue.SetActive(false);
                Debug.Log("vall" + val);

            }




        }
        else
        {

            Unlocked_.SetActive(false);
            NotEnoughCash_.SetActive(false);
            Success_.SetActive(false);
            WatchVideoDialogue.SetActive(false);
            UnlockDialogue.SetActive(false);
            NoVideoDialogue.SetActive(true);

            Debug.Log("no video");
            Debug.Log("vall-----" + val);


        }

    }

    public void ClickSound()
    {

        if (GetComponent<AudioSource>() != null)
        {
            GetComponent<AudioSource>().Play();
        }


    }





    /// <summary>
    /// After 0.3 seconds, shows the donor text, for example "100+" for a Free_Coins_Amount of 100.
    /// </summary>
    IEnumerator Manage_Coins_Donor_Anim()
    {

        yield return new WaitForSeconds(0.3f);
        Coins_dnor_Text.gameObject.SetActive(true);
        if (Current_Purchasing_Obj)
        { Coins_dnor_Text.gameObject.GetComponent<Text>().text = Current_Purchasing_Obj.Free_Coins_Amount.ToString() + "+"; }




    }

}
