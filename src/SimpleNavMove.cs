using UnityEngine;

public class SimpleNavMove : MonoBehaviour
{
		public Transform[] points;
		private int destPoint = 0;
		private NavMeshAgent agent;


		void Start ()
		{

		agent = GetComponent<NavMeshAgent> ();
				if (GetComponent<Animator> ()) {
						GetComponent<Animator> ().SetBool ("idle", false);
						GetComponent<Animator> ().SetBool ("walk", true);
				}

		// Without auto braking the agent keeps its speed near each waypoint instead of slowing to
		// stop.
		agent.autoBraking = false;
		// A disabled agent gets no first destination, and Update skips it too.
		if (agent.enabled) {
		GotoNextPoint ();
		}

		}


		void GotoNextPoint ()
		{
		// With no waypoints the agent never gets a destination.
		if (points.Length == 0) {
				return;
		}
		
				// Set the agent to go to the currently selected destination.
		agent.destination = points [destPoint].position;

				// Choose the next point in the array as the destination,
				// cycling to the start if necessary.
		destPoint = (destPoint + 1) % points.Length;
		}


		void Update ()
		{
		if (agent.enabled) {
				// Choose the next destination point when the agent gets
				// close to the current one.
			if (!agent.pathPending && agent.remainingDistance < 0.5f) {
						GotoNextPoint ();
				}
		}
		}
}
