using UnityEngine;

/// <summary>
/// Holds no state or behaviour.
/// </summary>
public class AnimateText1 : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
