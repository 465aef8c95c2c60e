/*
 * Enables the Animator on obj once time seconds have passed after Start, delaying its animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GeneralDelay : MonoBehaviour {
	public GameObject obj;
	public float time;
	void Start()
	{
		StartCoroutine(delay ());
	}
	IEnumerator delay()
	{
		yield return new WaitForSeconds (time);
		obj.GetComponent<Animator> ().enabled = true;
	}
}
