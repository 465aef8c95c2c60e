using UnityEngine;

public class Destination : MonoBehaviour {

	private NavMeshAgent agent;

	public Transform destination;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
		// The destination is set again every frame so the agent keeps following a moving target.
		agent.SetDestination(destination.position);
	}
}
