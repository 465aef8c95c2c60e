using UnityEngine;

/// <summary>
/// Marks an animal that moves away; Health_Bar_Decreas removes it when the animal dies.
/// </summary>
public class MoveAway_Script : MonoBehaviour
{
}
