// Stand-in for the Realistic FPS Prefab asset (not that package): only the members the game calls.
// FPSPlayer keeps the player's hit points and hands each hit on to the scene's FPS_Player_Health.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;

	public void ApplyDamage(float damage, Transform attacker, bool isMelee)
	{
		if (hitPoints <= 0) {
			return;
		}
		hitPoints -= damage;
		FPS_Player_Health health = FindObjectOfType<FPS_Player_Health> ();
		health.DecreaseHealth (damage);
		if (hitPoints <= 0) {
			health.SendFailInfo ();
		}
	}
}

public class PlayerWeapons : MonoBehaviour
{
	/// <summary>The current weapon's damage to an animal's health bar; the weapon in hand sets it.</summary>
	public static float Health_Decrease_Value;
}

public class SmoothMouseLook : MonoBehaviour
{
	public float minimumY = -60;
	public float maximumY = 60;
}
