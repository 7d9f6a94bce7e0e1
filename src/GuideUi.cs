using UnityEngine;

public class GuideUi : MonoBehaviour {
	
	public Texture2D textureBg;
	float deltaTime=0f;
		
	// OnGUI can run several times a frame, so the time counts in Update.
	void Update(){
		deltaTime+=Time.deltaTime;
	}
	
	/// <summary>
	/// Full-screen guide that loads GamePlay once the accumulated time passes 8 seconds.
	/// </summary>
	void OnGUI(){
		
		if(deltaTime>8f){
			Application.LoadLevel("GamePlay");
		}
		
		GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height),textureBg);
	}
}
