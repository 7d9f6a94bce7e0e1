/*
 * Tests of the GamePlay scene: the coin zone's trigger handling, round offers and paid rewards
 * going through the Android activity, the distance banner's lifetime, material settings and the
 * marker gizmo. Each test loads the scene with the GameTest helpers, drives it with frames, direct
 * calls or Pay requests, then checks objects, stored prefs and the recorded Android calls. The
 * Android tests start on Title first, so its managers carry over into GamePlay.
 */
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest {
	[Fact]
	public void coinZoneSpinsCoinsAndMovesObstacles(){
		load("GamePlay");
		GameObject rock=new GameObject("Rock");
		rock.AddComponent<Collider>();
		// The rock is made here with the same item type as the scene's MovingObstacle, and the
		// test expects it to stay at z 0 while the scene's obstacle moves.
		rock.AddComponent<Item>().typeItem=TypeItem.Moving_Obstacle;
		foreach(string name in new string[]{"Coin","MovingObstacle","Rock"}){
			Engine.find("CoinRotation").SendMessage("OnTriggerEnter",Engine.find(name).GetComponent<Collider>());
		}
		frames(1);
		// One frame after the triggers, the coin is expected to have turned 6 degrees about y; the
		// last argument is the number of decimal places compared.
		Assert.Equal(6f,Engine.find("Coin").transform.eulerAngles.y,3);
		Assert.Equal(49.5f,Engine.find("MovingObstacle").transform.position.z,3);
		Assert.Equal(0f,rock.transform.position.z);
	}

	[Fact]
	public void unpaidOffersFollowTheRound(){
		loadOnAndroid("GamePlay");
		// Each row pairs a saved round with the requests expected from an unanswered Pay("14"):
		// offer 14 first, then that round's extra offer (none for round 3).
		foreach(object[] row in new object[][]{
			new object[]{0,new string[]{"payRequest(14, 0)","payRequest(2, 0)"}},
			new object[]{2,new string[]{"payRequest(14, 0)","payRequest(13, 2)"}},
			new object[]{5,new string[]{"payRequest(14, 0)","payRequest(7, 0)"}},
			new object[]{3,new string[]{"payRequest(14, 0)"}}}){
			// Clearing the recorded calls first means each row's comparison sees only its own
			// requests.
			calls().Clear();
			// Every pass starts back on the Base layer, so the GameResult check proves that this
			// pass's Pay switched the layer.
			GameGuiControl.instance.changeLayerState(LayerState.Base);
			PlayerPrefs.SetInt("Round",(int)row[0]);
			GamePay.getInstance().Pay("14");
			Assert.Equal((string[])row[1],calls());
			Assert.Equal(LayerState.GameResult,GameGuiControl.instance.layerState);
		}
	}

	[Fact]
	public void roundOffersSkipWhatIsOwned(){
		loadOnAndroid("GamePlay");
		// Marking the SHOW_PLAYER_ID player owned removes round 2's offer 13, and the maxed jump
		// below removes round 5's offer 7, so only the two offer 14 requests remain.
		PlayerPrefs.SetString("Player_"+GameController.SHOW_PLAYER_ID,"True");
		PlayerPrefs.SetInt("Round",2);
		GamePay.getInstance().Pay("14");
		PropManager.instance.getProp(TypeItem.ItemJump).setLevel(10);
		PlayerPrefs.SetInt("Round",5);
		GamePay.getInstance().Pay("14");
		Assert.Equal(new string[]{"payRequest(14, 0)","payRequest(14, 0)"},calls());
	}

	[Fact]
	public void paidOffersInTheGame(){
		loadOnAndroid("GamePlay");
		// From here the Android activity answers each request as paid, so each Pay below is
		// expected to apply its reward at once.
		AndroidActivity.current.answerPaid();
		GamePay.getInstance().Pay("2");
		Assert.Equal(5000,GameData.LoadCoin());
		Assert.Equal(LayerState.GameResult,GameGuiControl.instance.layerState);
		GamePay.getInstance().Pay("14");
		Assert.Equal(4,GameData.LoadRevive());
		Assert.Equal(LayerState.Base,GameGuiControl.instance.layerState);
		GamePay.getInstance().Pay("7");
		Assert.Equal(10,PropManager.instance.getProp(TypeItem.ItemJump).getLevel());
		GamePay.getInstance().Pay("13");
		Assert.Equal("True",PlayerPrefs.GetString("Player_2"));
		Assert.Equal(2,PlayerPrefs.GetInt("SelectPlayer"));
	}

	[Fact]
	public void distanceBannerShowsFiveSeconds(){
		load("GamePlay");
		GameAttribute.gameAttribute.updateDistance=1234;
		Object.Instantiate(Scenes.distanceBanner);
		frames(1);
		// With updateDistance at 1234, the banner draws the four digits from the distanceNumbers
		// strip, most significant first.
		Assert.Equal(new int[]{1,2,3,4},digits("distanceNumbers"));
		// The banner has lived 121 frames after this step and 151 after the next; at 30 frames a
		// second that brackets its five seconds.
		frames(4*30);
		Assert.NotNull(find<ShowDistanceInfo>());
		frames(30);
		Assert.Null(find<ShowDistanceInfo>());
	}

	[Fact]
	public void materialsGetTheSettings(){
		// Passing false checks that the attribute is declared on SettingMaterial itself rather
		// than inherited.
		Assert.True(typeof(SettingMaterial).IsDefined(typeof(ExecuteInEditMode),false));
		load("GamePlay");
		SettingMaterial setting=find<SettingMaterial>();
		setting.brightness=1.5f;
		setting.offset=new Vector4(1,2,3,4);
		frames(1);
		foreach(Material material in setting.materials){
			Assert.Equal(1.5f,material.GetFloat("_Brightness"));
			// The test sets no distance, so the expected 100 comes from the scene's own setting.
			Assert.Equal(100f,material.GetFloat("_Distance"));
			Assert.Equal(new Vector4(1,2,3,4),material.GetVector("_Offset"));
		}
	}

	[Fact]
	public void markerDrawsItsSphere(){
		load("GamePlay");
		// Assert.Single also checks that exactly one gizmo was drawn during the load.
		Drawn sphere=Assert.Single(Gizmos.drawn);
		Assert.Equal(new Vector3(0,1,10),sphere.center);
		Assert.Equal(0.1f,sphere.radius);
		Assert.Equal(new Color(1,0,0,1),sphere.color);
	}
}
