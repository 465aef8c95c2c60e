/*
 * Trigger volume that reacts when an object named "FPS Player" enters it. Depending on its flags,
 * it starts its child characters walking after Run_Delay_Time seconds, fails the level through the
 * GameController found at start, or does both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CheckPointManager : MonoBehaviour
{

    public bool is_Start_Move_Childs;
    public float Run_Delay_Time;
    public bool is_Destroy_Childs;
    public bool is_Way_End;


    GameController game_;

    
    // Use this for initialization
    void Start()
    {

        game_ = FindObjectOfType<GameController>();

    }




    void OnTriggerEnter(Collider cols)
    {

        if (cols.gameObject.name.Equals("FPS Player") && is_Start_Move_Childs)
        {
            StartCoroutine(delay_In_Walk());

        }


        if (cols.gameObject.name.Equals("FPS Player") && is_Way_End)
        {
            game_.LevelFailed();
        }



    }



    IEnumerator delay_In_Walk()
    {

        yield return new WaitForSeconds(Run_Delay_Time);
        // Only children with an Animator are switched from idle to walk and get their
        // SimpleNavMove enabled. Other children are left unchanged.
        foreach (Transform child in transform)
        {
            if (child != null && child.gameObject.GetComponent<Animator>())
            {
                child.gameObject.GetComponent<Animator>().SetBool("idle", false);
                child.gameObject.GetComponent<Animator>().SetBool("walk", true);
                child.gameObject.GetComponent<SimpleNavMove>().enabled = true;
            }

        }
    }
}
