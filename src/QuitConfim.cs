/*
 * Shows a full-screen quit dialog that is redrawn with immediate-mode GUI on each OnGUI pass.
 * Start copies each Button's textures into its GUIStyle. OnGUI then draws the backdrop, the box
 * and the back button. The box shows the total distance as sprite cells followed by textureM. The
 * answerShow flag splits the box into two stages: first quit or continue, then, after continue, an
 * earth-round count and a start button that loads the GamePlay scene. The back button returns
 * shopCharacter to its base layer state and destroys this object.
 */
using UnityEngine;

public class QuitConfim : MonoBehaviour {
    public ShopCharacter shopCharacter;
    public Texture2D textureDialogBg;
    public Texture2D textureBoxBg;
    public Texture2D textureQuitQuestionDesc;
    public Texture2D textureQuitAllDistanceTitle;
    public Texture2D textureQuitTitle;
    public Texture2D textureNumber;
    public Texture2D textureM;
    public Texture2D textureDistanceNumber;

    public Button btnDialogBack;
    [HideInInspector]
    public GUIStyle guiStyleBtnDialogBack;

    public Button btnQuitGame;
    [HideInInspector]
    public GUIStyle guiStyleBtnQuitGame;

    public Button btnContinue;
    [HideInInspector]
    public GUIStyle guiStyleBtnContinue;

    public Button btnStartGame;
    [HideInInspector]
    public GUIStyle guiStyleBtnStartGame;

    /// <summary>
    /// While false, the quit and continue buttons show; continue sets it true, and nothing here
    /// sets it back, so the second stage stays until the object is destroyed.
    /// </summary>
    bool answerShow = false;
	// Use this for initialization
	void Start () {
        setStyle();
	}

    /// <summary>
    /// The GUIStyle fields are hidden from the Inspector, so their normal and pressed backgrounds
    /// are filled here, once, from Start, from the matching Button textures.
    /// </summary>
    void setStyle() {
        guiStyleBtnDialogBack.normal.background = btnDialogBack.normal;
        guiStyleBtnDialogBack.active.background = btnDialogBack.active;

        guiStyleBtnQuitGame.normal.background = btnQuitGame.normal;
        guiStyleBtnQuitGame.active.background = btnQuitGame.active;

        guiStyleBtnContinue.normal.background = btnContinue.normal;
        guiStyleBtnContinue.active.background = btnContinue.active;

        guiStyleBtnStartGame.normal.background = btnStartGame.normal;
        guiStyleBtnStartGame.active.background = btnStartGame.active;
    }

    void OnGUI() {
        // The backdrop is stretched over the whole screen in raw pixels, while every other element
        // is placed through GUI_Calculate.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), textureDialogBg);

        OnGUIQuitBox();

        // The back button is drawn after the box, so it sits on top of it. Without a shopCharacter
        // the dialog still closes, but with no state change and no click sound.
        if(GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnDialogBack.rect.x, btnDialogBack.rect.y), new Vector2(btnDialogBack.rect.width, btnDialogBack.rect.height)), string.Empty, guiStyleBtnDialogBack)) {
            if (shopCharacter != null) {
                shopCharacter.layerState = LayerState.Base;
                SoundPlayManager.getInstance().Play("button");
            }
            Destroy(gameObject);
        }
    }

    void OnGUIQuitBox() {
        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240, 400), new Vector2(textureBoxBg.width, textureBoxBg.height)),textureBoxBg);

        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240,215), new Vector2(textureQuitTitle.width, textureQuitTitle.height)), textureQuitTitle);

        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(135, 300), new Vector2(textureQuitAllDistanceTitle.width, textureQuitAllDistanceTitle.height)), textureQuitAllDistanceTitle);

        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240,340), new Vector2(textureQuitQuestionDesc.width, textureQuitQuestionDesc.height)), textureQuitQuestionDesc);

        // Each value selects one of ten equal-width cells of textureDistanceNumber: a value of 3
        // samples u from 0.3 to 0.4.
        int[] numbers = TextureUtil.getNumbers(GameData.getAllDistance());
        // The row starts at 145 plus half the title width, so a 100-pixel-wide title puts the
        // first cell at x 195; cells then step by one tenth of the strip width.
        int initPoint = 145 + textureQuitAllDistanceTitle.width / 2;
        for (int i = 0; i < numbers.Length; i++) {
            GUI.DrawTextureWithTexCoords(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(initPoint + i * textureDistanceNumber.width / 10, 300), new Vector2(textureDistanceNumber.width / 10, textureDistanceNumber.height)), textureDistanceNumber, new Rect(numbers[i] * 0.1f, 0, 0.1f, 1));
        }
        // textureM follows the last cell with a 5-unit gap: with 3 values and a 200-pixel strip
        // (20 per cell), it sits at initPoint + 60 + 5.
        GUI.DrawTexture(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(initPoint + numbers.Length * textureDistanceNumber.width / 10 + 5, 300), new Vector2(textureM.width, textureM.height)), textureM);

        if (!answerShow) {
            if (GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnQuitGame.rect.x, btnQuitGame.rect.y), new Vector2(btnQuitGame.rect.width, btnQuitGame.rect.height)), string.Empty, guiStyleBtnQuitGame)) {
                SoundPlayManager.getInstance().Play("button");
                // Player info is pushed before quitting; Application.Quit is ignored when running
                // in the editor.
                IxtelioCloud.getInstance().updatePlayerInfo();
                Application.Quit();
            }

            if (GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnContinue.rect.x, btnContinue.rect.y), new Vector2(btnContinue.rect.width, btnContinue.rect.height)), string.Empty, guiStyleBtnContinue)) {
                answerShow = true;
                SoundPlayManager.getInstance().Play("button");
            }
        } else {
            int[] earthRoundNumbers = TextureUtil.getNumbers(GameData.getEarthRound());
            // Positions are spread evenly around x 240: 3 values with a 300-pixel strip (30 per
            // cell) start at (480 - 30 * 2) / 2 = 210, giving 210, 240 and 270.
            int initEarthRoundPoint = (480 - (textureNumber.width/10) * (earthRoundNumbers.Length-1))  / 2;
            for (int i = 0; i < earthRoundNumbers.Length; i++) {
                GUI.DrawTextureWithTexCoords(GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(initEarthRoundPoint + i * textureNumber.width / 10, 420), new Vector2(textureNumber.width / 10, textureNumber.height)), textureNumber, new Rect(earthRoundNumbers[i] * 0.1f, 0, 0.1f, 1));
            }

            if (GUI.Button(GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(btnStartGame.rect.x, btnStartGame.rect.y), new Vector2(btnStartGame.rect.width, btnStartGame.rect.height)), string.Empty, guiStyleBtnStartGame)) {
                SoundPlayManager.getInstance().Play("button");
                Application.LoadLevel("GamePlay");
            }
        }
    }
}
