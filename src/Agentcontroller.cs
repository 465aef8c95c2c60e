/*
 * Points the attached navigation agent at one of several destinations at startup and sets a slow
 * fixed speed; nothing runs per frame.
 */
using UnityEngine;

public class Agentcontroller : MonoBehaviour
{
    private NavMeshAgent Agent_;

    private Animation Anim;
    public Transform[] Destination;

    public Transform Current_Destination;

    // Use this for initialization
    private void Start()
    {
        // Later active entries overwrite earlier ones, so the last active destination wins; if
        // none is active, the inspector value stays.
        for (int i = 0; i < Destination.Length; i++)
        {
            if (Destination[i].transform.gameObject.activeInHierarchy)
            {
                Current_Destination = Destination[i].transform;
            }
        }
        
        Agent_ = GetComponent<NavMeshAgent>();
        Anim = GetComponent<Animation>();
        
        Agent_.destination = Current_Destination.position;
        Agent_.speed = 0.6f;
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
