/*
 * Jump upgrade: the constructor reads the saved level from PlayerPrefs key "Jump" (0 when absent),
 * saveData writes the current level back, and cleanData resets it to 0.
 */
using UnityEngine;

public class PropJump : Prop {
	static int BASE_MONEY = 500;
	static int BASE_MONEY_SECTION = 500;

	static int BASE_TIME = 10;
	static int BASE_TIME_SECTION = 1;

	private static string PROP_DESC = "Jump";

	public PropJump ()
	{
		level = PlayerPrefs.GetInt(PROP_DESC,0);
		typeItem = TypeItem.ItemJump;
	}

	public override int getUpdateLevelPrice (int level)
	{
		// Level 3 costs 500 + 500 * 3 = 2000; levels outside 0..MAX_LEVEL give 0.
		if (level >= 0 && level <= Prop.MAX_LEVEL) {
			return BASE_MONEY + BASE_MONEY_SECTION * level;
		}
		return 0;
	}

	public override int getLevelTime (int level)
	{
		if (level >= 0 && level <= Prop.MAX_LEVEL) {
			// Level 3 gives 10 + 1 * 3 = 13.
			return BASE_TIME + BASE_TIME_SECTION * level;
		}
		return 0;
	}

	public override void saveData ()
	{
		PlayerPrefs.SetInt (PROP_DESC, getLevel ());
	}

	public override void cleanData ()
	{
		PlayerPrefs.SetInt (PROP_DESC, 0);
	}
}
