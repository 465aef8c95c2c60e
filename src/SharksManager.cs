/*
 * At scene start, reads the saved Level and, only for levels 11 and 20, turns on group2 and sets
 * the hoMove speed of each of its children.
 */
using UnityEngine;

public class SharksManager : MonoBehaviour 
	{
		public GameObject group1;
		public GameObject group2;
		void Start ()
		{
			// Any other level leaves group2 and group1 as the scene set them. This includes an
			// unsaved key, which reads as 0.
			switch(PlayerPrefs.GetInt("Level"))
			{
			case 11:	
				group2.SetActive(true);
				// Only direct children are visited.
				foreach(Transform child in group2.transform)
				{
					if(child.gameObject!=null && child.gameObject.GetComponent<hoMove>())
					{
					child.gameObject.GetComponent<hoMove>().speed=7;
					}
				}
				break;
			case 20:	
				group2.SetActive(true);
				foreach(Transform child in group2.transform)
				{
					if(child.gameObject!=null && child.gameObject.GetComponent<hoMove>())
					{
						child.gameObject.GetComponent<hoMove>().speed=9;
					}
				}
				break;
			}

		}
	}
