using UnityEngine;

public class GuideUi : MonoBehaviour {
	
	public Texture2D textureBg;
	float deltaTime=0f;
		
	/// <summary>
	/// Full-screen guide that loads GamePlay once the accumulated OnGUI time passes 8 seconds.
	/// </summary>
	void OnGUI(){
		
		deltaTime+=Time.deltaTime;
		
		if(deltaTime>8f){
			Application.LoadLevel("GamePlay");
		}
		
		GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height),textureBg);
	}
}
