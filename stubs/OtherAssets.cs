// Stand-ins for asset-store code that is not here (not those packages): Simple Waypoint System's
// hoMove, the MiniMap's MapCanvasController and the third-person controller's types.
using UnityEngine;

/// <summary>Simple Waypoint System's path mover: nothing moves here; Stop ends its movement.</summary>
public class hoMove : MonoBehaviour
{
	public float speed = 5;

	public void Stop ()
	{
		enabled = false;
	}
}

/// <summary>MiniMap: the map follows the FPS player ("fps") or the character ("chrt").</summary>
public class MapCanvasController : MonoBehaviour
{
	public string Following_Player;

	public void UpdatePlayer_Transform (string player)
	{
		Following_Player = player;
	}
}

public class PlayerCamera : MonoBehaviour { }

public class MovePlayerAndCamera : MonoBehaviour { }
