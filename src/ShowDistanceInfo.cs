/*
 * Shows a banner at the top centre with the distance value read from GameAttribute at Start. After
 * five seconds the object destroys itself.
 */
using UnityEngine;

public class ShowDistanceInfo : MonoBehaviour {
	
	public Texture2D textureBg;
	public Texture2D textureNumber;
	
	[HideInInspector]
	public int distanceInfo;
	
	float deltaTime=0;
	// Use this for initialization
	void Start () {
		distanceInfo=GameAttribute.gameAttribute.updateDistance;
	
	}
	
	// OnGUI can run several times a frame, so the 5-second timer counts in Update.
	void Update () {
		deltaTime+=Time.deltaTime;
	}
	
	void OnGUI () {
		if(deltaTime>5f){
			Destroy(gameObject);
		}
		GUI.DrawTexture(new Rect((Screen.width-textureBg.width*GUI_Calculate.getFactorValue())/2,0f,textureBg.width*GUI_Calculate.getFactorValue(),textureBg.height*GUI_Calculate.getFactorValue()),textureBg);
		
		int[] numbers=TextureUtil.getNumbers(distanceInfo);
		for(int i=0;i<numbers.Length;i++){
			// The digit row is centred on its total width. With 3 digits, 20-pixel cells, factor 1
			// and an 800-pixel screen, the first digit starts at (800 - 60) / 2 = 370.
			GUI.DrawTextureWithTexCoords(new Rect((Screen.width-numbers.Length*textureNumber.width/10*GUI_Calculate.getFactorValue())/2+i*textureNumber.width/10*GUI_Calculate.getFactorValue(),2f*GUI_Calculate.getFactorValue(),(textureNumber.width/10)*GUI_Calculate.getFactorValue(),(textureNumber.height)*GUI_Calculate.getFactorValue()),textureNumber,new Rect(numbers[i]*0.1f,0f,0.1f,1f));
		}
		
	}
}
