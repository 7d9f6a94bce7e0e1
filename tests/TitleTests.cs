/*
 * Tests of the Title scene's shop, which runs as a set of layers: coins drawn as digits, the
 * upgrade and settings dialogs, pay results and their layer or scene changes, the quit dialog, and
 * settings that survive a restart. Most tests click buttons by texture name, which also runs the
 * frame that redraws the GUI, so the next lookup sees the new layer's buttons.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest {
	[Fact]
	public void shopShowsCoinsAndOpensItsDialogs(){
		GameData.SaveCoin(507);
		load("Title");
		Assert.Equal(new int[]{5,0,7},digits("coinNumbers"));
		click("btnUpgrade");
		Assert.Equal(LayerState.PropUpdate,find<ShopCharacter>().layerState);
		Assert.NotNull(find<PropUpdate>());
		// While the upgrade dialog is open, the shop no longer draws its upgrade button.
		Assert.Empty(buttons("btnUpgrade"));
		click("btnBack");
		click("btnSetting");
		Assert.Equal(LayerState.Setting,find<ShopCharacter>().layerState);
		Assert.Same(find<ShopCharacter>(),find<SettingView>().shopCharacter);
	}

	[Fact]
	public void upgradeDialogPaysOrAsksTheRowsOffer(){
		GameData.SaveCoin(1200);
		loadOnAndroid("Title");
		click("btnUpgrade");
		// The first row is jump; its first level costs 1000 of the 1200 coins, leaving 200.
		click("btnPropUpdate",0);
		Assert.Equal(1,PropManager.instance.getProp(TypeItem.ItemJump).getLevel());
		Assert.Equal(200,GameData.LoadCoin());
		for(int i=0;i<4;i++){
			// With only 200 coins left, each row's click asks for that row's offer instead of
			// paying: jump 7, magnet 9, multiply 10 and sprint 8, with no level or coin change.
			click("btnPropUpdate",i);
		}
		Assert.Equal(new string[]{"payRequest(7, 0)","payRequest(9, 0)","payRequest(10, 0)","payRequest(8, 0)"},calls());
		Assert.Equal(1,PropManager.instance.getProp(TypeItem.ItemJump).getLevel());
		Assert.Equal(0,PropManager.instance.getProp(TypeItem.ItemMagnet).getLevel());
		Assert.Equal(200,GameData.LoadCoin());

		PropManager.instance.getProp(TypeItem.ItemJump).setLevel(10);
		frames(1);
		// After a frame, the maxed jump row draws no upgrade button, so three remain.
		Assert.Equal(3,System.Linq.Enumerable.Count(buttons("btnPropUpdate")));
		click("btnBack");
		Assert.Equal(LayerState.Base,find<ShopCharacter>().layerState);
		Assert.Null(find<PropUpdate>());
	}

	[Fact]
	public void shopPayResults(){
		loadOnAndroid("Title");
		AndroidActivity.current.answerPaid();
		// Offer 5 is expected to give 4000 coins, and offers 7 to 10 max out all four power-ups.
		GamePay.getInstance().Pay("5");
		Assert.Equal(4000,GameData.LoadCoin());
		GamePay.getInstance().Pay("7");
		GamePay.getInstance().Pay("8");
		GamePay.getInstance().Pay("9");
		GamePay.getInstance().Pay("10");
		foreach(TypeItem typeItem in new TypeItem[]{TypeItem.ItemJump,TypeItem.ItemSprint,TypeItem.ItemMagnet,TypeItem.ItemMultiply}){
			Assert.Equal(10,PropManager.instance.getProp(typeItem).getLevel());
		}
		// Offer 6 opens the quit confirmation layer.
		GamePay.getInstance().Pay("6");
		Assert.Equal(LayerState.QuitConfim,find<ShopCharacter>().layerState);
		GamePay.getInstance().Pay("1");
		frames(1);
		Assert.Equal("GuideScene",Application.loadedLevelName);
		// After offer 1, the expected totals are 14000 coins and 7000 of paid money.
		Assert.Equal(14000,GameData.LoadCoin());
		Assert.Equal(7000,GameData.LoadPaymoney());

		load("Title");
		// Offer 11 unlocks and selects player 1 and moves on to GamePlay.
		GamePay.getInstance().Pay("11");
		frames(1);
		Assert.Equal("GamePlay",Application.loadedLevelName);
		Assert.Equal("True",PlayerPrefs.GetString("Player_1"));
		Assert.Equal(1,PlayerPrefs.GetInt("SelectPlayer"));
	}

	[Fact]
	public void newPlayerWithNoneLockedKeepsTheSelection(){
		load("Title");
		PlayerPrefs.SetString("Player_1","True");
		PlayerPrefs.SetString("Player_2","True");
		PlayerPrefs.SetInt("SelectPlayer",1);
		// When no player is locked, the current selection, 1, is returned and kept.
		Assert.Equal(1,find<ShopCharacter>().getNewPlayer());
		Assert.Equal(1,PlayerPrefs.GetInt("SelectPlayer"));
	}

	[Fact]
	public void quitDialogQuitsOrShowsTheEarthRounds(){
		// AllDistance is the total run and Distance the best one; the quit dialog draws the total,
		// and Continue draws (40030000 - 507) / 1000 as earth rounds.
		PlayerPrefs.SetInt("AllDistance",507);
		PlayerPrefs.SetInt("Distance",1000);
		loadOnAndroid("Title");
		GamePay.getInstance().Pay("6");
		frames(1);
		Assert.Equal(new int[]{5,0,7},digits("distanceNumbers"));
		click("btnContinue");
		Assert.Equal(TextureUtil.getNumbers((40030000-507)/1000),digits("roundNumbers"));
		click("btnStart");
		Assert.Equal("GamePlay",Application.loadedLevelName);

		load("Title");
		GamePay.getInstance().Pay("6");
		frames(1);
		click("btnQuit");
		Assert.True(Engine.quit);
		// Quitting also sends the player info, where 1000 is the best distance set above.
		Assert.Contains("updatePlayerInfo(0, 0, 0, 1000)",calls());
	}

	[Fact]
	public void settingsToggleMusicAndSoundAcrossARestart(){
		load("Title");
		click("btnSetting");
		click("btnMusic");
		click("btnSound");
		Assert.False(AudioManager.getInstance().audio.isPlaying);
		Assert.False(SoundPlayManager.getInstance().getAllowPlay());

		// The prefs go through a file so that Engine.Reset, which clears the engine's static
		// state, stands in for a restart.
		string saved=Path.GetTempFileName();
		PlayerPrefs.Save(saved);
		Engine.Reset();
		PlayerPrefs.Load(saved);
		File.Delete(saved);
		load("Title");
		Assert.False(AudioManager.getInstance().getAllowPlay());
		Assert.False(AudioManager.getInstance().audio.isPlaying);
		Assert.False(SoundPlayManager.getInstance().getAllowPlay());
		click("btnSetting");
		click("btnMusicDown");
		// Clicking btnMusicDown starts the music again.
		Assert.True(AudioManager.getInstance().audio.isPlaying);
		click("btnBack");
		Assert.Equal(LayerState.Base,find<ShopCharacter>().layerState);
	}

	[Fact]
	public void titleShowsTheSelectedCharacterOnly(){
		PlayerPrefs.SetInt("SelectPlayer",2);
		load("Title");
		// Of the Player objects in the scene, only the selected character's is active.
		Assert.Equal(new string[]{"Player2"},Engine.objects().FindAll(gameObject=>gameObject.name.StartsWith("Player")&&gameObject.activeSelf).ConvertAll(gameObject=>gameObject.name));
	}
}
