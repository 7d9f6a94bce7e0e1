/*
 * Tests of the game's services as seen from Title and GuideScene: pay and share requests reach the
 * Android activity only on Android, the guide scene hands over to GamePlay after eight seconds,
 * the frame rate is set, and the sound manager survives scene loads and stores its switch.
 */
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest {
	[Fact]
	public void payOffersReachAndroidOnly(){
		load("Title");
		GamePay.getInstance().Pay("13");
		Assert.Empty(calls());
		Application.platform=RuntimePlatform.Android;
		GamePay.getInstance().Pay("13");
		// The recorded second argument is the one passed, or 2 for offer 13 and 0 for offer 1 when
		// none is passed.
		GamePay.getInstance().Pay("11","1");
		GamePay.getInstance().Pay("1");
		Assert.Equal(new string[]{"payRequest(13, 2)","payRequest(11, 1)","payRequest(1, 0)"},calls());
		frames(1);
		Assert.Equal("GuideScene",Application.loadedLevelName);
		// The requests were not answered as paid, so offer 1 only changes the scene and grants no
		// coins.
		Assert.Equal(0,GameData.LoadCoin());
	}

	[Fact]
	public void guideLoadsTheGameAfterEightSeconds(){
		load("GuideScene");
		// With load's own frame this is 236 frames, still short of eight seconds at 30 frames a
		// second; ten more cross it.
		frames(8*30-5);
		Assert.Equal("GuideScene",Application.loadedLevelName);
		Assert.Equal(new Rect(0,0,480,800),Assert.Single(GUI.drawn).rect);
		frames(10);
		Assert.Equal("GamePlay",Application.loadedLevelName);
	}

	[Fact]
	public void shareAndPlayerInfo(){
		GameData.SaveCoin(10);
		GameData.SaveRound(3,100);
		GameData.SavePaymoney(1000);
		GameData.SaveBestDistance(500);
		load("Title");
		IxtelioCloud.getInstance().Share("run");
		Assert.Empty(calls());
		Application.platform=RuntimePlatform.Android;
		IxtelioCloud.getInstance().Share("run");
		IxtelioCloud.getInstance().updatePlayerInfo();
		Assert.Equal(new string[]{"share(run)","updatePlayerInfo(10, 3, 1000, 500)"},calls());
	}

	[Fact]
	public void frameRateIsAppliedAtStart(){
		load("Title");
		Assert.Equal(30,Application.targetFrameRate);
	}

	[Fact]
	public void soundEffects(){
		load("Title");
		SoundPlayManager manager=SoundPlayManager.getInstance();
		load("GuideScene");
		load("Title");
		Assert.Same(manager,SoundPlayManager.getInstance());
		manager.Play("coin");
		Assert.Equal("Audio/coin",Assert.Single(manager.audioMgr.played).name);
		manager.setAllowPlay(false);
		manager.Play("coin");
		Assert.Single(manager.audioMgr.played);
		// Turning sound off stores 0 under ALLOW_PLAY_SOUND, and later plays are not recorded.
		Assert.Equal(0,PlayerPrefs.GetInt("ALLOW_PLAY_SOUND"));
	}
}
