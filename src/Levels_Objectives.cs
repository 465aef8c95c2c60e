using UnityEngine;

/// <summary>
/// One level's objectives. Its children are the level's objects, shown only on that level; the
/// flags pick how the player moves, and Target_Animals are the animals to hunt.
/// </summary>
public class Levels_Objectives : MonoBehaviour
{
	public bool Is_Jeep_On_Way_Level;
	public bool Is_Heli_Level;
	public bool Is_UnderWaterLevel;
	public GameObject[] Target_Animals;
}
