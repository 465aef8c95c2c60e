/*
 * Logs two PlayerPrefs integers keyed by this GameObject's name when the component starts.
 */
using UnityEngine.UI;
using UnityEngine;

public class CashManager : MonoBehaviour
{
	public GameObject Unlocking_Image;

	private void Start()
	{
		// Keys that were never saved log as zero.
		Debug.Log("ok_" + PlayerPrefs.GetInt(gameObject.name + "__Text_Cash"));
		Debug.Log("ok" + PlayerPrefs.GetInt(gameObject.name));
	}
}
