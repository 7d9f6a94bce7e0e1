/*
 * Draws a full-screen prop upgrade dialog with one banner per prop from PropManager, showing its
 * icon, level, duration and, below the maximum level, an upgrade button with its price. Start must
 * run setStyle before the first OnGUI pass so the button styles have their textures. All numbers
 * are drawn as digit cells cut from sprite strips. Upgrades are paid in saved coins, or hand off
 * to GamePay when coins fall short, and the back button returns the shop to its base layer and
 * destroys this dialog.
 */
using UnityEngine;

public class PropUpdate : MonoBehaviour {
	
	public Texture2D textureDialogBg;
	public Texture2D textureNumber;
	public Texture2D textureNumberBlack;
	public Texture2D bannerBgStyle1,bannerBgStyle2;
	public Texture2D propIconJump,propIconMagnet,propIconMultiply,propIconSprint;
	public Texture2D textureTxtPropLevel,textureTxtPropTime;
	
	public Texture2D bannerScoreBg;
	
	public ShopCharacter shopCharacter;
	public Button btnDialogBack;
	[HideInInspector]
	public GUIStyle guiStyleBtnDialogBack;
	public Button btnPropUpdate;
	[HideInInspector]
	public GUIStyle guiStyleBtnPropUpdate;
	
	[HideInInspector]
	public GUIStyle guiTextStyle;
	// Use this for initialization
	void Start () {
		setStyle();
	}
	
	/// <summary>
	/// Copies the normal and pressed textures from each Button into the hidden GUIStyles, because
	/// GUI.Button only takes a style, and scales the text font through GUI_Calculate.
	/// </summary>
	private void setStyle(){
		guiStyleBtnDialogBack.normal.background=btnDialogBack.normal;
		guiStyleBtnDialogBack.active.background=btnDialogBack.active;
		
		guiStyleBtnPropUpdate.normal.background=btnPropUpdate.normal;
		guiStyleBtnPropUpdate.active.background=btnPropUpdate.active;
		
		guiTextStyle.fontSize=GUI_Calculate.FontSize(20);
		
	}
	
	void OnGUI () {
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),textureDialogBg);
		shopCharacter.OnGUIShowCoin();
		OnGUIDrawBanner();
		
		// The back button rect comes from the Button's own rect, resized through GUI_Calculate.
		// Destroy runs even when shopCharacter is null, so the dialog always closes.
		if(GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(
			new Vector2(btnDialogBack.rect.x,btnDialogBack.rect.y),
		    new Vector2(btnDialogBack.rect.width,btnDialogBack.rect.height)),
		    string.Empty,guiStyleBtnDialogBack)){
			
			if(shopCharacter!=null){
				shopCharacter.layerState = LayerState.Base;
				SoundPlayManager.getInstance().Play("button");
			}
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Any type other than these four falls back to the jump icon.
	/// </summary>
	private Texture2D getTexture2DByPropType(TypeItem typeItem){
		
		if(typeItem==TypeItem.ItemJump){
			return propIconJump;
		}
		
		if(typeItem == TypeItem.ItemMagnet){
			return propIconMagnet;
		}
		
		if(typeItem == TypeItem.ItemMultiply){
			return propIconMultiply;
		}
		
		if(typeItem == TypeItem.ItemSprint){
			return propIconSprint;
		}
		
		return propIconJump;
	}
	
	/// <summary>
	/// Rows are spaced 120 units apart starting at 130, all scaled by the factor. With a factor of
	/// 1, row 2 starts at y = 370. Even rows use the first banner style and odd rows the second.
	/// </summary>
	private void OnGUIDrawBanner(){
		
		
		for(int i=0;i<PropManager.instance.getPropAmount();i++){
			
			Rect bannerBg=new Rect(
				(Screen.width-bannerBgStyle1.width*GUI_Calculate.getFactorValue())/2,
				(130+i*120)*GUI_Calculate.getFactorValue(),
				bannerBgStyle1.width*GUI_Calculate.getFactorValue(),
				bannerBgStyle1.height*GUI_Calculate.getFactorValue()
			);
			
			GUI.DrawTexture(bannerBg,i%2==0?bannerBgStyle1:bannerBgStyle2);
			
			// Every icon is sized from propIconJump's dimensions, so all four icons are expected
			// to share one size.
			GUI.DrawTexture(new Rect(
				bannerBg.x+20f*GUI_Calculate.getFactorValue(),
				bannerBg.y+10f*GUI_Calculate.getFactorValue(),
		        propIconJump.width*GUI_Calculate.getFactorValue(),
		        propIconJump.height*GUI_Calculate.getFactorValue()),
			    getTexture2DByPropType(PropManager.instance.getPropByPosition(i).getTypeItem()));
			
			GUI.DrawTexture(new Rect(
			    bannerBg.x+115*GUI_Calculate.getFactorValue(),
			    bannerBg.y+25*GUI_Calculate.getFactorValue(),
			    textureTxtPropLevel.width*GUI_Calculate.getFactorValue(),
			    textureTxtPropLevel.height*GUI_Calculate.getFactorValue()),
			    textureTxtPropLevel);
			
			// Each entry picks one tenth of the strip's UV width through numbers[j]*0.1f, and each
			// cell is width/10 pixels wide using integer division. A 250-pixel strip gives
			// 25-pixel digits placed side by side after the level label.
			int[] numbers=TextureUtil.getNumbers(PropManager.instance.getPropByPosition(i).getLevel());
			for(int j=0;j<numbers.Length;j++){
				
				GUI.DrawTextureWithTexCoords(new Rect(
				    bannerBg.x+(120+textureTxtPropLevel.width)*GUI_Calculate.getFactorValue()+j*(textureNumberBlack.width/10)*GUI_Calculate.getFactorValue(),
				    bannerBg.y+28f*GUI_Calculate.getFactorValue(),
				(textureNumberBlack.width/10)*GUI_Calculate.getFactorValue(),textureNumberBlack.height*GUI_Calculate.getFactorValue()),textureNumberBlack,
				    new Rect(numbers[j]*0.1f,0,0.1f,1f));
			}
			
			GUI.DrawTexture(new Rect(
				bannerBg.x+115*GUI_Calculate.getFactorValue(),
				bannerBg.y+55*GUI_Calculate.getFactorValue(),
				textureTxtPropTime.width*GUI_Calculate.getFactorValue(),
				textureTxtPropTime.height*GUI_Calculate.getFactorValue()),
				textureTxtPropTime);
			
			int[] numberPropTime=TextureUtil.getNumbers(PropManager.instance.getPropByPosition(i).getLevelTime(
				PropManager.instance.getPropByPosition(i).getLevel()));
			for(int j=0;j<numberPropTime.Length;j++){
				
				GUI.DrawTextureWithTexCoords(new Rect(
					bannerBg.x+(120+textureTxtPropTime.width)*GUI_Calculate.getFactorValue()+j*(textureNumberBlack.width/10)*GUI_Calculate.getFactorValue(),
					bannerBg.y+58f*GUI_Calculate.getFactorValue(),
					(textureNumberBlack.width/10)*GUI_Calculate.getFactorValue(),
					textureNumberBlack.height*GUI_Calculate.getFactorValue()),
					textureNumberBlack,
					new Rect(numberPropTime[j]*0.1f,0,0.1f,1f));
			}
			
			// A prop at Prop.MAX_LEVEL shows no price and no button, so it can't be raised
			// further.
			if(PropManager.instance.getPropByPosition(i).getLevel()<Prop.MAX_LEVEL){
				
				GUI.DrawTexture(new Rect(
					bannerBg.x+338f*GUI_Calculate.getFactorValue(),
					bannerBg.y+75f*GUI_Calculate.getFactorValue(),
					bannerScoreBg.width*GUI_Calculate.getFactorValue(),
					bannerScoreBg.height*GUI_Calculate.getFactorValue()),
					bannerScoreBg);
				
				if(GUI.Button(new Rect(
					bannerBg.x+320f*GUI_Calculate.getFactorValue(),
					bannerBg.y+15*GUI_Calculate.getFactorValue(),
					btnPropUpdate.normal.width*GUI_Calculate.getFactorValue(),
					btnPropUpdate.normal.height*GUI_Calculate.getFactorValue()),
					string.Empty,
					guiStyleBtnPropUpdate)){
					
					// The price is the one for the next level. The coin check, the level increase
					// and the coin deduction all happen in this same click, and the new total is
					// saved right away.
					int numberUpdateProp=PropManager.instance.getPropByPosition(i).getUpdateLevelPrice(
						PropManager.instance.getPropByPosition(i).getLevel()+1);
					
					if(GameData.LoadCoin()>=numberUpdateProp){
						PropManager.instance.getPropByPosition(i).setLevel(PropManager.instance.getPropByPosition(i).getLevel()+1);
						GameData.SaveCoin(GameData.LoadCoin()-numberUpdateProp);
					}else{
						// The payment id is chosen by row position, so only rows 0 to 3 start a
						// payment when coins run short. Later rows do nothing.
						if(i==0){
							GamePay.getInstance().Pay(string.Empty+GamePay.PAYID_7);
						}else if(i==1){
							GamePay.getInstance().Pay(string.Empty+GamePay.PAYID_9);
						}else if(i == 2){
							GamePay.getInstance().Pay(string.Empty+GamePay.PAYID_10);
						}else if(i==3){
							GamePay.getInstance().Pay(string.Empty+GamePay.PAYID_8);
						}
					}
					
					SoundPlayManager.getInstance().Play("button");
				}
				
				// The price is looked up again here after a possible upgrade, so in the same pass
				// it already shows the next level's cost.
				int[] scoreUpdateProp=TextureUtil.getNumbers(
					PropManager.instance.getPropByPosition(i).getUpdateLevelPrice(
					PropManager.instance.getPropByPosition(i).getLevel()+1));
				
				for(int j=0;j<scoreUpdateProp.Length;j++){
					GUI.DrawTextureWithTexCoords(new Rect(
						bannerBg.x+374*GUI_Calculate.getFactorValue()+j*(textureNumber.width/10)*GUI_Calculate.getFactorValue(),
						bannerBg.y+82*GUI_Calculate.getFactorValue(),
						(textureNumber.width/10)*GUI_Calculate.getFactorValue(),
						textureNumber.height*GUI_Calculate.getFactorValue()),
						textureNumber,
						new Rect(scoreUpdateProp[j]*0.1f,0,0.1f,1));
				}
				
				
			}
		}
		
		
		
	}
}
