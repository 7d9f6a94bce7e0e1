using UnityEngine;

/// <summary>
/// The shop on the title screen: the coin total, and the buttons that open the upgrade and
/// settings dialogs. Each dialog is a prefab, instantiated when it opens.
/// </summary>
public class ShopCharacter : MonoBehaviour {
	public CharacterData[] characters;
	public GameObject propUpdatePrefab;
	public GameObject settingViewPrefab;
	public GameObject quitConfimPrefab;

	public Texture2D textureCoinBg;
	public Texture2D textureNumber;

	public Button btnPropUpdate;
	[HideInInspector]
	public GUIStyle guiStyleBtnPropUpdate;
	public Button btnSetting;
	[HideInInspector]
	public GUIStyle guiStyleBtnSetting;

	[HideInInspector]
	public LayerState layerState = LayerState.Base;

	void Start () {
		setStyle();
	}

	void setStyle(){
		guiStyleBtnPropUpdate.normal.background=btnPropUpdate.normal;
		guiStyleBtnPropUpdate.active.background=btnPropUpdate.active;

		guiStyleBtnSetting.normal.background=btnSetting.normal;
		guiStyleBtnSetting.active.background=btnSetting.active;
	}

	void OnGUI () {
		if(layerState!=LayerState.Base){
			return;
		}
		OnGUIShowCoin();

		if(GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnPropUpdate.rect.x,btnPropUpdate.rect.y),new Vector2(btnPropUpdate.rect.width,btnPropUpdate.rect.height)),string.Empty,guiStyleBtnPropUpdate)){
			SoundPlayManager.getInstance().Play("button");
			showDialog(propUpdatePrefab,LayerState.PropUpdate).GetComponent<PropUpdate>().shopCharacter=this;
		}

		if(GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnSetting.rect.x,btnSetting.rect.y),new Vector2(btnSetting.rect.width,btnSetting.rect.height)),string.Empty,guiStyleBtnSetting)){
			SoundPlayManager.getInstance().Play("button");
			showDialog(settingViewPrefab,LayerState.Setting).GetComponent<SettingView>().shopCharacter=this;
		}
	}

	/// <summary>
	/// The saved coin total at the top of the screen, its digits centred on the coin bar.
	/// </summary>
	public void OnGUIShowCoin(){
		GUI.DrawTexture(new Rect((Screen.width-textureCoinBg.width*GUI_Calculate.getFactorValue())/2,0f,textureCoinBg.width*GUI_Calculate.getFactorValue(),textureCoinBg.height*GUI_Calculate.getFactorValue()),textureCoinBg);

		int[] numbers=TextureUtil.getNumbers(GameData.LoadCoin());
		for(int i=0;i<numbers.Length;i++){
			GUI.DrawTextureWithTexCoords(new Rect((Screen.width-numbers.Length*textureNumber.width/10*GUI_Calculate.getFactorValue())/2+i*textureNumber.width/10*GUI_Calculate.getFactorValue(),2f*GUI_Calculate.getFactorValue(),(textureNumber.width/10)*GUI_Calculate.getFactorValue(),(textureNumber.height)*GUI_Calculate.getFactorValue()),textureNumber,new Rect(numbers[i]*0.1f,0f,0.1f,1f));
		}
	}

	public void showQuitConfimUi(){
		showDialog(quitConfimPrefab,LayerState.QuitConfim).GetComponent<QuitConfim>().shopCharacter=this;
	}

	GameObject showDialog(GameObject prefab,LayerState state){
		layerState=state;
		return (GameObject)Instantiate(prefab);
	}

	/// <summary>
	/// Unlocks the first character still locked and selects it. With none locked, the selection
	/// stays. Returns the selected index.
	/// </summary>
	public int getNewPlayer(){
		for(int i=0;i<characters.Length;i++){
			if(!characters[i].isUnLock && PlayerPrefs.GetString("Player_"+i)!="True"){
				PlayerPrefs.SetString("Player_"+i,"True");
				PlayerPrefs.SetInt("SelectPlayer",i);
				return i;
			}
		}
		return PlayerPrefs.GetInt("SelectPlayer");
	}
}
