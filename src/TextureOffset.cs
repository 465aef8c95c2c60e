using UnityEngine;

public class TextureOffset : MonoBehaviour {
	Renderer rend;
	public float scrollSpeed = 0.1f;
	private float offset;
	void Start()
	{
	rend = GetComponent<Renderer>();
	}
	void Update() 
	{


		// With scrollSpeed 0.1, offset climbs to 0.4 over 4 seconds, then starts again from 0.
		if(offset<0.4f)
		{
		offset+=Time.deltaTime * scrollSpeed;
		rend.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
		}
		else
		{
		offset=0;
		}
		
    }
}
