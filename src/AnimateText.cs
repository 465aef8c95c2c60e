/*
 * Floats a text element upward while fading it out, then deactivates it; disabling restores the
 * starting alpha and position so reactivating the object replays the effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimateText : MonoBehaviour
{
    public Text txt;
    public float alphaValue;

    private float old_AplhaValue;
    private Vector3 old_Position;

    public float moveSpeed = 100;

    // Use this for initialization
    private void Start()
    {
        txt = GetComponent<Text>();
        old_AplhaValue = alphaValue;
        old_Position = transform.position;
    }

    // Update is called once per frame
    private void Update()
    {
        if (alphaValue <= 0)
        {
            txt.transform.Translate(Vector2.zero);
        }
        else
        {
            txt.transform.Translate(new Vector2(0, moveSpeed) * Time.deltaTime);
            // Alpha drops by one per second, so a starting alphaValue of 1 fades in about a second
            // while rising about moveSpeed (100) units.
            alphaValue -= Time.deltaTime;
            txt.color = new Color(1f, 1f, 1f, alphaValue);
            if (alphaValue < 0)
            {
                gameObject.SetActive(false);
            }

            Debug.Log("fade");
        }
    }

    private void OnDisable()
    {
        alphaValue = old_AplhaValue;
        transform.position = old_Position;
    }
}
