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


		// With scrollSpeed 0.1, offset reaches 0.4 after 4 seconds of play.
		if(offset<0.4f)
		{
		offset=Time.time * scrollSpeed;
		rend.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
		}
		else
		{
		offset=0;
		}
		
    }
}
