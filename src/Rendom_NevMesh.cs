/*
 * An enemy patrols nav-mesh waypoints until its target player comes within 21 units, then chases
 * the target and attacks it. Each frame, Update picks patrol, chase or attack from two flags,
 * current_status and attack_Status. It recomputes those flags from the distance only after acting,
 * so a change shows on the next frame. Update_Player_Info sets the target once in Start and again
 * on each GameController.Player_Updated_Info event, and OnDisable unsubscribes it. Damage lands
 * through a delayed coroutine guarded by Bool_For_Courotine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Rendom_NevMesh : MonoBehaviour
{
    public Transform[] points;
    /// <summary>
    /// Index in points of the next waypoint; Move_ advances it cyclically.
    /// </summary>
    private int destPoint;
    private NavMeshAgent agent;
    private float distance;
    private bool attack_Status;
    private Animator anim;
    private Health_Bar_Decreas self_Health;
    public bool movement;

    public float radius = 5;

    /// <summary>
    /// True means patrol; false means the target is near and the enemy chases or attacks.
    /// </summary>
    private bool current_status = true;

    private GameObject player_;
    public GameObject Fps_Player;
    public GameObject Character_Player;
    public FPS_Player_Health fps_health_for_Simple_Chrt;

    public AudioSource AttackSound;

    public float Stoping_Distance;
    public float AttackDistance;
    public float Player_Health_Dec_Val;

    /// <summary>
    /// Cleared while a damage coroutine waits, so Attack_Animation starts at most one coroutine at
    /// a time.
    /// </summary>
    private bool Bool_For_Courotine = true;

    public bool Is_Simple_Patrol;

    private static Dictionary<string, int> dc;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        AttackSound = GetComponent<AudioSource>();

        GotoNextPoint();
        self_Health = GetComponent<Health_Bar_Decreas>();

        // Targets the character player first, before any event switches the target.
        Update_Player_Info("chrt");
        GameController.Player_Updated_Info += Update_Player_Info;

    }
    private void OnDisable()
    {
        GameController.Player_Updated_Info -= Update_Player_Info;
    }
    void Update()
    {
        if (current_status && agent.isActiveAndEnabled)
        {
            // A remaining distance under 0.1 means the waypoint is reached; the pathPending check
            // avoids reading the distance before the path exists.
            if (!agent.pathPending && agent.remainingDistance < 0.1f)
            {
                GotoNextPoint();
            }
        }else
        {
            if (attack_Status)
            {

                Attack_Animation();
            }else
            {
                GoToPlayerDestionation();
               
                Debug.Log("Currwntstats");
            }

        }

        float dist = Vector3.Distance(player_.gameObject.transform.position, this.gameObject.transform.position);

        if (dist < 21 && movement)
        {
            current_status = false;


            // Attack starts inside Stoping_Distance and stops only beyond Stoping_Distance +
            // AttackDistance. With 2 and 3, attack begins under 2 and ends past 5, and between
            // them the previous state holds.
            if (dist < Stoping_Distance && self_Health.getHit_)
            {
                attack_Status = true;

            }
            else if (dist > Stoping_Distance + AttackDistance)
            {
                attack_Status = false;




            }

        }
        else
        {
            current_status = true;
            attack_Status = false;
        }

    }


    private void Attack_Animation()
    {
        // Stops movement during the attack; GotoNextPoint and GoToPlayerDestionation re-enable the
        // agent.
        agent.enabled = false;
        anim.SetBool("walk", false);
        anim.SetBool("attack", true);
        gameObject.transform.LookAt(player_.transform);
        if (Bool_For_Courotine)
        {
            StartCoroutine(Delay_For_HealthDeacrease());
            if(!AttackSound.isPlaying)
            AttackSound.Play();
        }


    }

    IEnumerator Delay_For_HealthDeacrease()
    {
        Bool_For_Courotine = false;

        // Damage lands one second after the coroutine starts, so a continuous attack deals at most
        // one hit per second.
        yield return new WaitForSeconds(1);

        // When the FPS player is active, damage goes through its FPSPlayer component; otherwise
        // the simple character's health drops, if that reference is assigned.
        if (Fps_Player.activeInHierarchy)
        {
            player_.GetComponent<FPSPlayer>().ApplyDamage(Player_Health_Dec_Val, gameObject.transform, true);
        }else if (fps_health_for_Simple_Chrt)
        {
            fps_health_for_Simple_Chrt.Normal_Health_Dec();
        }
        

        Bool_For_Courotine = true;
    }

    void GotoNextPoint()
    {
        agent.enabled = true;

        if (anim)
        {
            anim.SetBool("walk", true);
        }
        anim.SetBool("attack", false);
        Move_();
    }

    void GoToPlayerDestionation()
    {
        agent.enabled = true;

        if (anim)
        {
            anim.SetBool("walk", true);
        }
        anim.SetBool("attack", false);
        agent.destination = player_.transform.position;
       
    }

    public void Move_()
    {
    
        if (!Is_Simple_Patrol)
        {
            // Random patrol picks any waypoint; simple patrol keeps the stored index and cycles
            // it, so with 3 points index 2 wraps to 0.
            destPoint = Random.Range(0, points.Length);
        }
        if (points.Length == 0)
        {
            return;
        }
        agent.destination = points[destPoint].position;

        // Choose the next destination point 
        destPoint = (destPoint + 1) % points.Length;
    }

    /// <summary>
    /// An unknown name, or a known name whose reference is unassigned, leaves player_ unchanged.
    /// </summary>
    public void Update_Player_Info(string name)
    {
        switch (name)
        {
            case "fps":

                if (Fps_Player)
                {
                    player_ = Fps_Player;
                }

                break;
            case "chrt":


                if (Character_Player)
                {
                    player_ = Character_Player;
                }
                break;
        }

        Debug.Log("nammm_" + name);
    }


}
