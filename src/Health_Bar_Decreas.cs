/*
 * Tracks a hit target's health on a slider. Each HealthStatus call subtracts the shared weapon
 * damage and may start a timed hit reaction. Once health falls under 0.05, it stops movement
 * components, reports the kill and death sound to the level manager, and destroys the object.
 * Components are cached in Start, which must run before HealthStatus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Health_Bar_Decreas : MonoBehaviour {
	public Slider slider_bar;

	private SurvivalLevelsManager  Survival_levelsManager;
	private Rendom_NevMesh random_Nav;
	private MoveAway_Script move_away;

	[HideInInspector]
	public NavMeshAgent  agent;
	[HideInInspector]
	public Animator anim;
	/// <summary>
	/// getHit_ blocks a new reaction while one is running. getHit_Status must also be true, and it
	/// is re-armed only 2 seconds after a reaction ends, so reactions are spaced by
	/// Get_Hit_Duration plus 2 seconds.
	/// </summary>
	[HideInInspector]
	public bool getHit_=true;
	public bool getHit_Status;
	public float Get_Hit_Duration;
	public string ObjectName;
	public bool  is_CheckPost_Movements;
	public GameObject  Arrow_3d;
	bool isDie;
	hoMove homove_;
	BodyRotate bodyRotate_;
	SimpleNavMove simple_Nav_move;
	// Use this for initialization
	void Start () {
		if (GetComponent<Animator> ()) {
			anim =GetComponent<Animator> ();
		}
		agent = GetComponent<NavMeshAgent> ();
		random_Nav = GetComponent<Rendom_NevMesh>();
		if(GetComponent<MoveAway_Script> ()) {
			move_away = GetComponent<MoveAway_Script> ();
		}
		Survival_levelsManager =FindObjectOfType<SurvivalLevelsManager>();

		if(GetComponent<hoMove> ()) {
			homove_ =GetComponent<hoMove> ();
		}

		if(GetComponent<SimpleNavMove> ()) {
			simple_Nav_move =GetComponent<SimpleNavMove> ();
		}
		if(GetComponent<BodyRotate> ()) {
			bodyRotate_ =GetComponent<BodyRotate> ();
		}
	}

	public void HealthStatus ()
	{
		if (!isDie) {
			slider_bar.value -= PlayerWeapons.Health_Decrease_Value;
		
			if (anim && getHit_ && getHit_Status) {
				anim.SetBool ("walk", false);
				anim.SetBool ("getHit", true);
				agent.enabled = false;
				StartCoroutine (delay_For_GetHit ());
				Survival_levelsManager.Play_Get_HitSound(ObjectName);
				getHit_ = false;
				getHit_Status = false;
			}
		
			// Example: on a 0 to 1 slider starting at 1 with damage 0.3, three hits leave about
			// 0.1 and the fourth drops it under 0.05. After that, isDie makes every further call
			// do nothing.
			if (slider_bar.value < 0.05f) {
			

				
				if(random_Nav !=null)
				
					random_Nav.enabled = false;
				
					gameObject.GetComponentInChildren<Canvas> ().enabled = false;
				
					if (agent) {
						agent.enabled = false;
					}
				
					if (anim) {
						anim.SetTrigger ("death");
					}
				
					if (move_away) {
						Destroy (move_away);
					}

			Survival_levelsManager.Update_Hunting_Status(gameObject.name);
				Survival_levelsManager.Play_DeathSound(ObjectName);
		
					StartCoroutine (Delay_For_Death ());
				if (homove_) {
					homove_.Stop ();
					gameObject.AddComponent<Rigidbody> ();
					bodyRotate_.enabled = true;
				}
				if (simple_Nav_move) {
					simple_Nav_move.enabled = false;
				}
				
				if (Arrow_3d) {
					Arrow_3d.gameObject.SetActive (false);
				}

				isDie = true;
			}
	
		}
		
	}

	/// <summary>
	/// Turns the agent back on only if the target did not die during the reaction.
	/// </summary>
	IEnumerator delay_For_GetHit()
	{
		yield return new WaitForSeconds (Get_Hit_Duration);
		anim.SetBool ("getHit", false);

		if(is_CheckPost_Movements && simple_Nav_move && simple_Nav_move.enabled)
		{
			anim.SetBool ("idle", false);
			anim.SetBool ("walk", true);
		}
		agent.enabled = !isDie;
		getHit_ = true;

		yield return new WaitForSeconds (2);
		getHit_Status = true;
	}

	/// <summary>
	/// The 2-second wait plus the 5-second destroy delay remove the object about 7 seconds after
	/// death.
	/// </summary>
	IEnumerator Delay_For_Death ()
	{
		yield return new WaitForSeconds (2);
		Destroy (gameObject,5);
	}
}
