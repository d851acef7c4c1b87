using UnityEngine;

public class TextureAnimation : MonoBehaviour {

	public Texture[] textures;
	public float Speed;
	float Timer;
	int num;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	Timer -= Time.deltaTime;
		if (0>=Timer)
		{
			// Speed is seconds per frame; Timer starts at 0, so the first texture is set on the
			// first Update.
			Timer = Speed;
			ChangeTexture();
		}
	}

	public void ChangeTexture(){
		this.gameObject.renderer.material.mainTexture = textures[num];
		num++;
		// Wraps to the first texture, so textures must not be empty.
		if(textures.Length <= num){
			num = 0;
		}
		
	}
}
