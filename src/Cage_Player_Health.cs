/*
 * Damages the player and plays this object's sound whenever a collider tagged Flesh enters its
 * trigger, by the amount in Player_Health_Dec_Val.
 */
using System;
using UnityEngine;

public class Cage_Player_Health : MonoBehaviour
{
    private FPSPlayer player_;
    public float Player_Health_Dec_Val;

    private AudioSource _audio;

    // Use this for initialization
    private void Start()
    {
        // The first FPSPlayer found is cached once, and all damage goes to it.
        player_ = FindObjectOfType<FPSPlayer>();
        _audio = GetComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider cols)
    {
        if (cols.gameObject.tag.Equals("Flesh"))
        {
            Debug.Log("shaerk" + cols.gameObject.name);
            player_.GetComponent<FPSPlayer>().ApplyDamage(Player_Health_Dec_Val, gameObject.transform, true);
            _audio.Play();
        }
    }
}
