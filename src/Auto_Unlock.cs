/*
 * Shortly after startup, unlocks the assigned item automatically if the saved coin total covers
 * its cost, deducting the price and swapping the item list for a notice dialogue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Auto_Unlock : MonoBehaviour
{
    public Items_ item_;

    public GameObject AllItems;
    public GameObject Auto_Unlock_dialogue;

    public Text currency_text;

    // Use this for initialization
    private void Start()
    {
        StartCoroutine(delay());
    }

    private IEnumerator delay()
    {
        yield return new WaitForSeconds(0.2f);
        // Items whose Item_Status is already true are skipped, so coins are not charged twice; 500
        // coins and a cost of 300 leave 200 saved.
        if (PlayerPrefs.GetFloat("TotalCoins") >= item_.cost_ && !item_.Item_Status)
        {
            item_.Auto_Unlock_();
            PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") - item_.cost_);
            PlayerPrefs.Save();
            currency_text.text = PlayerPrefs.GetFloat("TotalCoins").ToString();

            AllItems.gameObject.SetActive(false);
            Auto_Unlock_dialogue.gameObject.SetActive(true);
        }
    }
}
