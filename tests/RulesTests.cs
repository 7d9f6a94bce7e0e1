/*
 * Tests of the game's pure rules, most of which need no scene: screen-scaled layout, line angles,
 * saved progress in PlayerPrefs, power-up tables and their persistence, rank tables and digit
 * splitting. Only powerUps loads GamePlay, because PropManager is built there. Screen sizes are
 * changed inside a test because layout results depend on them.
 */
using UnityEngine;
using Xunit;

public class RulesTests : GameTest {
	[Fact]
	public void layoutScalesForCallers(){
		Screen.width=1024;
		Screen.height=768;
		CalOnGUI calOnGUI=new GameObject("CalOnGUI").AddComponent<CalOnGUI>();
		// The expected rect is a 100 square centred on (512, 384), half of each argument, while
		// the screen is 1024 by 768.
		Assert.Equal(new Rect(462,334,100,100),calOnGUI.SetGUI(1024,768,200));
		Assert.Equal(new Rect(462,359,100,50),calOnGUI.SetGUI(1024,768,200,100,1024f,768f));
		Screen.width=2048;
		Assert.Equal(new Rect(0,0,200,200),calOnGUI.SetGUI(100,100,200));
		Assert.Equal(new Rect(0,0,100,100),calOnGUI.SetGUI(100,100,200,true));
		// At 2048 by 768 the expected factors are 1 across and 0.5 down.
		Assert.Equal(new Vector2(1f,0.5f),calOnGUI.GetFactor());
	}

	[Fact]
	public void dialogLayoutScalesCentres(){
		Screen.width=960;
		// At 960 by 800 the expected 80 square is centred on (480, 400), the middle of the screen.
		Assert.Equal(new Rect(440,360,80,80),GUI_Calculate.RectWithScrren_WidthAndHeight_Sizeheight(new Vector2(240,400),new Vector2(80,80)));
		Screen.height=400;
		// With the height cut to 400, the expected square shrinks to 40 and stays centred, at
		// (480, 200).
		Assert.Equal(new Rect(460,180,40,40),GUI_Calculate.RectWithScrren_WidthAndHeight_SizeMin(new Vector2(240,400),new Vector2(80,80)));
		Assert.Equal(10,GUI_Calculate.FontSize(20));
	}

	[Fact]
	public void angleOfALine(){
		// The expected angles ignore the sign of x: the same slope to the left or right gives 45,
		// and a downward line gives -45.
		Assert.Equal(45f,CalculateAngle.GetAngle(Vector3.zero,new Vector3(1,1,0)),3);
		Assert.Equal(45f,CalculateAngle.GetAngle(Vector3.zero,new Vector3(-1,1,0)),3);
		Assert.Equal(-45f,CalculateAngle.GetAngle(Vector3.zero,new Vector3(1,-1,0)),3);
	}

	[Fact]
	public void savedGameData(){
		// A lower best distance or best score does not replace a higher one.
		GameData.SaveBestDistance(100);
		GameData.SaveBestDistance(50);
		Assert.Equal(100,GameData.LoadBestDistance());
		GameData.SaveBestScore(30);
		GameData.SaveBestScore(20);
		Assert.Equal(30,GameData.LoadBestScore());
		GameData.SaveRound(1,999);
		GameData.SaveRound(1,500);
		Assert.Equal(1,GameData.LoadRound());
		Assert.Equal(1000,GameData.getAllDistance());
		// The expected earth round is 40030000 less the total distance, divided by the best
		// distance: (40030000 - 1000) / 100 = 400290.
		Assert.Equal((40030000-1000)/100,GameData.getEarthRound());
		GameData.SaveRevive(4);
		Assert.Equal(4,GameData.LoadRevive());
		// Paid money adds up: two saves of 1000 give 2000.
		GameData.SavePaymoney(1000);
		GameData.SavePaymoney(1000);
		Assert.Equal(2000,GameData.LoadPaymoney());
	}

	[Fact]
	public void earthRoundWithNoBestDistance(){
		// With nothing saved, the expected value is one below 40030000.
		Assert.Equal(40030000-1,GameData.getEarthRound());
	}

	[Fact]
	public void powerUps(){
		load("GamePlay");
		PropManager manager=PropManager.instance;
		Assert.Equal(4,manager.getPropAmount());
		TypeItem[] order={TypeItem.ItemJump,TypeItem.ItemMagnet,TypeItem.ItemMultiply,TypeItem.ItemSprint};
		for(int i=0;i<order.Length;i++){
			Assert.Equal(order[i],manager.getPropByPosition(i).getTypeItem());
		}
		// Positions run from 0 to 3 in the order above, and 4 gives null.
		Assert.Null(manager.getPropByPosition(4));
		Prop jump=manager.getProp(TypeItem.ItemJump);
		Assert.Equal(2000,jump.getUpdateLevelPrice(3));
		// Past the top level, jump's price is 0 but sprint's is 1000, and at level -1 jump's time
		// is 0 while sprint's is 5, so the props' tables differ at the ends.
		Assert.Equal(0,jump.getUpdateLevelPrice(11));
		Assert.Equal(0,jump.getLevelTime(-1));
		Assert.Equal(2500,manager.getProp(TypeItem.ItemMagnet).getUpdateLevelPrice(2));
		Assert.Equal(30,manager.getProp(TypeItem.ItemMultiply).getLevelTime(10));
		Prop sprint=manager.getProp(TypeItem.ItemSprint);
		Assert.Equal(11000,sprint.getUpdateLevelPrice(10));
		Assert.Equal(1000,sprint.getUpdateLevelPrice(11));
		Assert.Equal(5,sprint.getLevelTime(-1));

		manager.getProp(TypeItem.ItemMagnet).setLevel(4);
		PropManager.instance=null;
		// Rebuilding the manager reads back the stored magnet level, 4; after clean, a rebuild
		// gives 0.
		PropManager.init();
		Assert.Equal(4,PropManager.instance.getProp(TypeItem.ItemMagnet).getLevel());
		PropManager.instance.clean();
		PropManager.instance=null;
		PropManager.init();
		Assert.Equal(0,PropManager.instance.getProp(TypeItem.ItemMagnet).getLevel());
	}

	[Fact]
	public void rankFromDistance(){
		// Each index is one case: distance, expected percent and expected list rank, from 0 up to
		// 100000, which gives 99 percent and rank 1.
		int[] distances={0,500,1000,1500,100000};
		int[] pers={10,15,20,25,99};
		int[] lists={685472,375472,125470,85470,1};
		for(int i=0;i<distances.Length;i++){
			Assert.Equal(pers[i],RankInfo.getRankPer(distances[i]));
			Assert.Equal(lists[i],RankInfo.getRankList(distances[i]));
		}
	}

	[Fact]
	public void digitsOfANumber(){
		// Digits come most significant first; zero and negative numbers both give a single 0.
		Assert.Equal(new int[]{5,0,7},TextureUtil.getNumbers(507));
		Assert.Equal(new int[]{0},TextureUtil.getNumbers(0));
		Assert.Equal(new int[]{0},TextureUtil.getNumbers(-3));
	}
}
