/*
 * Builds each named scene's objects in the live engine. Build dispatches on the name, and a name
 * it does not know builds nothing. Scene objects go straight into the scene, while dialog and
 * banner prefabs are made with Engine.asset and stay out of it until they are instantiated. Each
 * component's Awake runs as it is added, so the fields set afterwards are seen only from Start on.
 */
using UnityEngine;

/// <summary>
/// The game's scenes, built as their scene files would: objects, components and inspector values,
/// with blank placeholder textures, named and sized (number strips are ten glyphs wide).
/// </summary>
public static class Scenes {
	/// <summary>The distance banner prefab of the GamePlay scene.</summary>
	public static GameObject distanceBanner;

	/// <summary>
	/// Installed as Engine.sceneBuilder; LoadScene calls it after the previous scene's objects are
	/// removed.
	/// </summary>
	public static void Build(string name){
		if(name=="Title"){
			Title();
		}else if(name=="GuideScene"){
			// GuideScene holds a single object, whose background fills the 480x800 layout.
			add<GuideUi>("GuideUi").textureBg=texture("guideBg",480,800);
		}else if(name=="GamePlay"){
			GamePlay();
		}
	}

	static void Title(){
		// The AudioSource is added before its manager because AudioManager's Awake calls
		// setAllowPlay, which reaches the source through audio at once.
		GameObject sound=new GameObject("SoundPlayManager");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<SoundPlayManager>();
		GameObject music=new GameObject("AudioManager");
		music.AddComponent<AudioSource>().clip=new AudioClip{name="music"};
		music.AddComponent<AudioManager>();
		add<GamePay>("GamePay");
		add<IxtelioCloud>("IxtelioCloud");
		add<SetFPS>("SetFPS").fpsTarget=30;
		add<GameScriptInit>("GameScriptInit");

		// The players are made before the shop so that each CharacterData can refer to its object.
		GameObject[] players={new GameObject("Player0"),new GameObject("Player1"),new GameObject("Player2")};
		ShopCharacter shop=add<ShopCharacter>("ShopCharacter");
		shop.characters=new CharacterData[players.Length];
		for(int i=0;i<players.Length;i++){
			// Only Player0 starts unlocked; the prices come to 0, 5000 and 10000.
			shop.characters[i]=new CharacterData{player=players[i],name=players[i].name,price=5000*i,isUnLock=i==0};
		}
		shop.textureCoinBg=texture("coinBar",200,40);
		// A width of 200 over ten glyphs gives each digit a 20-pixel cell, the width that
		// OnGUIShowCoin divides out.
		shop.textureNumber=texture("coinNumbers",200,30);
		// The x and y are a centre in the 480x800 layout; at factor 1 this button covers x 60 to
		// 220 and y 660 to 740.
		shop.btnPropUpdate=button("btnUpgrade",140,700,160,80);
		shop.btnSetting=button("btnSetting",340,700,160,80);

		// The dialog components are added to objects outside the scene, so they get no frames
		// until ShopCharacter instantiates a copy.
		shop.propUpdatePrefab=Engine.asset("PropUpdate");
		PropUpdate propUpdate=shop.propUpdatePrefab.AddComponent<PropUpdate>();
		propUpdate.textureDialogBg=texture("dialogBg",480,800);
		propUpdate.textureNumber=texture("priceNumbers",150,20);
		propUpdate.textureNumberBlack=texture("levelNumbers",150,20);
		propUpdate.bannerBgStyle1=texture("banner1",440,110);
		propUpdate.bannerBgStyle2=texture("banner2",440,110);
		propUpdate.propIconJump=texture("iconJump",80,80);
		propUpdate.propIconMagnet=texture("iconMagnet",80,80);
		propUpdate.propIconMultiply=texture("iconMultiply",80,80);
		propUpdate.propIconSprint=texture("iconSprint",80,80);
		propUpdate.textureTxtPropLevel=texture("txtLevel",60,20);
		propUpdate.textureTxtPropTime=texture("txtTime",60,20);
		propUpdate.bannerScoreBg=texture("priceBg",90,25);
		propUpdate.btnDialogBack=button("btnBack",50,50,60,60);
		propUpdate.btnPropUpdate=button("btnPropUpdate",0,0,100,50);

		shop.settingViewPrefab=Engine.asset("SettingView");
		SettingView settingView=shop.settingViewPrefab.AddComponent<SettingView>();
		settingView.textureDialogBg=texture("dialogBg",480,800);
		settingView.textureBoxBg=texture("settingBox",400,300);
		settingView.textureBoxTopBg=texture("settingBoxTop",380,200);
		settingView.textureTitle=texture("settingTitle",160,40);
		settingView.textureTxtMusic=texture("txtMusic",100,30);
		settingView.textureTxtSound=texture("txtSound",100,30);
		settingView.btnDialogBack=button("btnBack",50,50,60,60);
		settingView.btnMusic=button("btnMusic",320,375,100,50);
		settingView.btnSound=button("btnSound",320,460,100,50);

		shop.quitConfimPrefab=Engine.asset("QuitConfim");
		QuitConfim quitConfim=shop.quitConfimPrefab.AddComponent<QuitConfim>();
		quitConfim.textureDialogBg=texture("dialogBg",480,800);
		quitConfim.textureBoxBg=texture("quitBox",400,400);
		quitConfim.textureQuitQuestionDesc=texture("txtQuitQuestion",300,40);
		quitConfim.textureQuitAllDistanceTitle=texture("txtAllDistance",200,30);
		quitConfim.textureQuitTitle=texture("quitTitle",160,40);
		quitConfim.textureNumber=texture("roundNumbers",300,40);
		quitConfim.textureM=texture("txtM",20,30);
		quitConfim.textureDistanceNumber=texture("distanceNumbers",200,30);
		quitConfim.btnDialogBack=button("btnBack",50,50,60,60);
		quitConfim.btnQuitGame=button("btnQuit",150,560,140,60);
		quitConfim.btnContinue=button("btnContinue",330,560,140,60);
		quitConfim.btnStartGame=button("btnStart",240,560,160,60);

		// The receiver goes under AndroidActivity.RECEIVER because a payRequest answer is sent to
		// the object found by that name.
		add<ShopReciveMessage>(AndroidActivity.RECEIVER).shopCharacter=shop;
		// TitleCharacter shares the same player objects as the shop's characters.
		add<TitleCharacter>("TitleCharacter").players=players;
	}

	/// <summary>
	/// Objects kept by DontDestroyOnLoad in Title, such as AudioManager, carry over, so only the
	/// game's own objects are built here.
	/// </summary>
	static void GamePlay(){
		add<GameScriptInit>("GameScriptInit");
		add<GameGuiControl>("GameGuiControl");
		add<GameController>("GameController");
		add<GameAttribute>("GameAttribute");
		add<GameReciveMessage>(AndroidActivity.RECEIVER);
		add<CoinRotation>("CoinRotation");

		GameObject coin=new GameObject("Coin");
		coin.tag="Item";
		coin.AddComponent<Collider>();
		ItemRotate itemRotate=coin.AddComponent<ItemRotate>();
		// At the default 30 frames a second, the coin turns 6 degrees a frame once PlayCoin starts
		// it.
		itemRotate.speed=180;
		Item item=coin.AddComponent<Item>();
		item.typeItem=TypeItem.Coin;
		item.itemRotate=itemRotate;

		GameObject obstacle=new GameObject("MovingObstacle");
		obstacle.tag="Item";
		obstacle.transform.position=new Vector3(0,0,50);
		obstacle.AddComponent<Collider>();
		Item moving=obstacle.AddComponent<Item>();
		moving.typeItem=TypeItem.Moving_Obstacle;
		// At 30 frames a second it moves 0.5 a frame, so from z 50 it reaches z 0 after 100
		// frames.
		moving.speed=15;

		// GetFloat and GetVector give zero values until something sets them.
		add<SettingMaterial>("SettingMaterial").materials=new Material[]{new Material{name="Road"},new Material{name="Sky"}};
		PointSelection point=add<PointSelection>("PointSelection");
		point.color=new Color(1,0,0,1);
		point.transform.position=new Vector3(0,1,10);

		// Kept in the static field for the distance command; it is remade at each GamePlay load.
		distanceBanner=Engine.asset("DistanceBanner");
		ShowDistanceInfo showDistanceInfo=distanceBanner.AddComponent<ShowDistanceInfo>();
		showDistanceInfo.textureBg=texture("distanceBg",300,60);
		// A width of 250 gives each of the ten digits a 25-pixel cell.
		showDistanceInfo.textureNumber=texture("distanceNumbers",250,40);
	}

	/// <summary>
	/// The object joins the scene and its component has had Awake before the caller assigns any
	/// fields.
	/// </summary>
	static T add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static Texture2D texture(string name,int width,int height){
		return new Texture2D(width,height){name=name};
	}

	/// <summary>A button's inspector values: its rect in the layout and its two textures, sized as the rect.</summary>
	static Button button(string name,float x,float y,float width,float height){
		// The Down texture is the pressed state; the casts drop any fraction of the rect's size.
		return new Button{rect=new Rect(x,y,width,height),normal=texture(name,(int)width,(int)height),active=texture(name+"Down",(int)width,(int)height)};
	}
}
