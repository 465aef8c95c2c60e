/*
 * Runs a car selection screen in which each entry of CarSelectionCamra is one car view, and only
 * the entry at CurrentcarIndex is meant to be active. The next and previous buttons move that
 * index. The lock button opens a dialogue for cars 1 and 2 unless a saved unlock string is
 * present. The play button saves the chosen car's object name, waits briefly, shows an
 * interstitial on mobile and loads the level selection scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Threading;

public class CarSelectionScript1 : MonoBehaviour
{
    public AudioClip clickSound;

    public GameObject[] CarSelectionCamra;
    /// <summary>
    /// Index into CarSelectionCamra of the car on show. It starts at 0, so the first entry should
    /// be the one active when the scene opens.
    /// </summary>
    int CurrentcarIndex = 0;

    public GameObject Loading_image;

    public GameObject ObjectiveDialogue;

    public GameObject MainCanves;
    public GameObject Btn1, Btn2;


    //for lock system 
    public GameObject Dailouge;
    public GameObject Dialouge2;
    public GameObject LockDialogues_Btn;



    void Awake()
    {
        // Resetting the time scale keeps the WaitForSeconds in DelayForAdd from stalling if the
        // game was left paused at 0.
        Time.timeScale = 1f;

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Preloading here readies the interstitial that DelayForAdd shows.
            AdNetwork.PreLoad_AdMobInterstitial();
        }
    }








    void Start()
    {
        Time.timeScale = 1f;


      
    }




    public void Next_SwitchCar()
    {

     
        CurrentcarIndex++;

        // The index wraps: with 3 cameras and index 2, the increment gives 3 and fails this test.
        // The else branch then turns every camera off and shows index 0 again.
        if (CurrentcarIndex < CarSelectionCamra.Length)
        {

            CarSelectionCamra[CurrentcarIndex].gameObject.SetActive(true);
            CarSelectionCamra[CurrentcarIndex - 1].gameObject.SetActive(false);


            // code for lock system 
            Dailouge.SetActive(false);
            Dialouge2.SetActive(false);
            LockDialogues_Btn.SetActive(false);
        }
        else
        {

            for (int i = 0; i < CarSelectionCamra.Length; i++)
            {
                CarSelectionCamra[i].gameObject.SetActive(false);
            }


            CurrentcarIndex = 0;
            CarSelectionCamra[CurrentcarIndex].gameObject.SetActive(true);

            //code for lock system
            Dailouge.SetActive(false);
            Dialouge2.SetActive(false);
            LockDialogues_Btn.SetActive(false);
        }



        Debug.Log("naaaaaa" + CarSelectionCamra[CurrentcarIndex].gameObject.name);


    }



    public void Previous_SwitchCar()
    {
        // Unlike Next_SwitchCar, this does not wrap, so at index 0 nothing changes.
        if (CurrentcarIndex > 0)
        {
            CurrentcarIndex--;
            CarSelectionCamra[CurrentcarIndex].gameObject.SetActive(true);
            CarSelectionCamra[CurrentcarIndex + 1].gameObject.SetActive(false);
            Debug.Log("jhghjk" + CurrentcarIndex);





            //code for lock systme
            Dailouge.SetActive(false);
            Dialouge2.SetActive(false);
            LockDialogues_Btn.SetActive(false);
        }

    }


    public void Play_Btn_Selection()
    {
        // The car is stored by its object name, so renaming a car object changes the saved value.
        PlayerPrefs.SetString("SelectedCArs", CarSelectionCamra[CurrentcarIndex].gameObject.name);
        PlayerPrefs.Save();

        Debug.Log("naaaaaa" + CarSelectionCamra[CurrentcarIndex].gameObject.name);


        CarSelectionCamra[CurrentcarIndex].SetActive(false);
       

        Loading_image.SetActive(true);

        // Loading goes through the coroutine so that the loading image is shown before the
        // interstitial and the scene change.
        StartCoroutine(DelayForAdd());




    }




    IEnumerator DelayForAdd()
    {
        yield return new WaitForSeconds(0.5f);
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
         AdNetwork.showAdMobInterstitial();
        }
        SceneManager.LoadScene("LevelSelection2");
    }

    public void Goes_Free_Mode()
    {
        Application.LoadLevel("FreeMode");


        Loading_image.SetActive(true);
    }


    public void Goes_Career_Mode()
    {
        Application.LoadLevel("SceneChooseScreen");
        Loading_image.SetActive(true);
    }


    /// <summary>
    /// Lock System Code
    /// </summary>
    public void LockDialogue_Btn()
    {
      
        // Only indexes 1 and 2 have a lock check. The empty branches mean the stored string marks
        // the car as unlocked, so no dialogue opens.
        if(CurrentcarIndex == 1)
        {
            if (PlayerPrefs.GetString("Comp_Lock").Equals("Comp_Azad"))
            {

            }
            else
            {
                Dailouge.SetActive(true);
            }

        }else if(CurrentcarIndex == 2)
        {
            if (PlayerPrefs.GetString("Carotourus_Lock").Equals("carotourus_azad"))
            {

            }
            else
            {
                Dialouge2.SetActive(true);
            }


        }




      
    }

    public void Cancel_Btn()
    {

        Dailouge.SetActive(false);
        Dialouge2.SetActive(false);

    }
      
}
