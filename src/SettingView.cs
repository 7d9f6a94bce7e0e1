/*
 * Shows a settings dialog with toggles for music and sound, redrawn with immediate-mode GUI on
 * each OnGUI pass over a full-screen backdrop and shopCharacter's coin display. Each toggle flips
 * the allow-play flag of its manager, AudioManager for music and SoundPlayManager for sound. It
 * then rebuilds that button's style so its look matches the new flag. The back button returns
 * shopCharacter to its base layer state and destroys this object.
 */
using UnityEngine;

public class SettingView : MonoBehaviour {
    public ShopCharacter shopCharacter;
    public Texture2D textureDialogBg;
    public Texture2D textureBoxBg;
    public Texture2D textureBoxTopBg;

    public Texture2D textureTitle;
    public Texture2D textureTxtMusic;
    public Texture2D textureTxtSound;

    public Button btnDialogBack;
    [HideInInspector]
    public GUIStyle guiStyleBtnDialogBack;

    public Button btnMusic;
    [HideInInspector]
    public GUIStyle guiStyleBtnMusic;

    public Button btnSound;
    [HideInInspector]
    public GUIStyle guiStyleBtnSound;
	// Use this for initialization
	void Start () {
        setStyle();
	}

    /// <summary>
    /// Runs once from Start, so the toggles first appear matching the managers' current flags.
    /// </summary>
    void setStyle() {
        guiStyleBtnDialogBack.normal.background = btnDialogBack.normal;
        guiStyleBtnDialogBack.active.background = btnDialogBack.active;  
        UpdateMusicBtnStyle();
        UpdateSoundBtnStyle();
    }

    /// <summary>
    /// The toggle shows its state by swapping textures: when play is allowed, normal and pressed
    /// backgrounds are used as they are; when it is not, they are swapped, so the off state looks
    /// pressed and pressing it shows the normal look.
    /// </summary>
    void UpdateMusicBtnStyle() {
        if(AudioManager.getInstance().getAllowPlay()){
            guiStyleBtnMusic.normal.background = btnMusic.normal;
            guiStyleBtnMusic.active.background = btnMusic.active;
        }else{
            guiStyleBtnMusic.normal.background = btnMusic.active;
            guiStyleBtnMusic.active.background = btnMusic.normal;      
        }
    }

    /// <summary>
    /// Same texture swap as the music toggle, driven by SoundPlayManager's flag.
    /// </summary>
    void UpdateSoundBtnStyle() {
        if (SoundPlayManager.getInstance().getAllowPlay()) {
            guiStyleBtnSound.normal.background = btnSound.normal;
            guiStyleBtnSound.active.background = btnSound.active;
        } else {
            guiStyleBtnSound.normal.background = btnSound.active;
            guiStyleBtnSound.active.background = btnSound.normal;
        }
    }

    void OnGUI() {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), textureDialogBg);
        // The coin display is drawn after the backdrop, so it appears on top of it.
        shopCharacter.OnGUIShowCoin();
        OnGUISettingBox();
        
        // Without a shopCharacter the dialog still closes, but with no state change and no click
        // sound.
        if (GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnDialogBack.rect.x, btnDialogBack.rect.y), new Vector2(btnDialogBack.rect.width, btnDialogBack.rect.height)), string.Empty, guiStyleBtnDialogBack)) {
            if (shopCharacter != null) {
                shopCharacter.layerState = LayerState.Base;
                SoundPlayManager.getInstance().Play("button");
            }
            Destroy(gameObject);
        }
    }

    void OnGUISettingBox() {
        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240,400), new Vector2(textureBoxBg.width, textureBoxBg.height)), textureBoxBg);
        

        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240,410), new Vector2(textureBoxTopBg.width, textureBoxTopBg.height)), textureBoxTopBg);


        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240, 215), new Vector2(textureTitle.width, textureTitle.height)), textureTitle);


        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(150, 375), new Vector2(textureTxtMusic.width, textureTxtMusic.height)), textureTxtMusic);

        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(150, 460), new Vector2(textureTxtSound.width, textureTxtSound.height)), textureTxtSound);

        if (GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnMusic.rect.x, btnMusic.rect.y), new Vector2(btnMusic.rect.width, btnMusic.rect.height)), string.Empty, guiStyleBtnMusic)) {
            // The flag is flipped before restyling, so the button's textures reflect the new value
            // on the next repaint.
            AudioManager.getInstance().setAllowPlay(!AudioManager.getInstance().getAllowPlay());
            UpdateMusicBtnStyle();
            SoundPlayManager.getInstance().Play("button");
        }


        if (GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnSound.rect.x, btnSound.rect.y), new Vector2(btnSound.rect.width, btnSound.rect.height)), string.Empty, guiStyleBtnSound)) {
            // The click sound is requested after the flag changes, so it goes through the new
            // sound setting.
            SoundPlayManager.getInstance().setAllowPlay(!SoundPlayManager.getInstance().getAllowPlay());
            UpdateSoundBtnStyle();
            SoundPlayManager.getInstance().Play("button");
        }
    }
}
