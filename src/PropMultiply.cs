/*
 * Multiply upgrade: the constructor reads the saved level from PlayerPrefs key "Multiply" (0 when
 * absent), saveData writes the current level back, and cleanData resets it to 0.
 */
using UnityEngine;

public class PropMultiply : Prop {
	private static int BASE_MONEY = 500;
	static int BASE_MONEY_SECTION = 1000;

	static int BASE_TIME = 10;
	static int BASE_TIME_SECTION = 2;

	private static string PROP_DESC = "Multiply";
	public PropMultiply ()
	{
		level = PlayerPrefs.GetInt(PROP_DESC,0);
		typeItem = TypeItem.ItemMultiply;
	}

	public override int getUpdateLevelPrice (int level)
	{
		// Level 2 costs 500 + 1000 * 2 = 2500; levels outside 0..MAX_LEVEL give 0.
		if (level >= 0 && level <= Prop.MAX_LEVEL) {
			return BASE_MONEY + BASE_MONEY_SECTION * level;
		}
		return 0;
	}

	public override int getLevelTime (int level)
	{
		if (level >= 0 && level <= Prop.MAX_LEVEL) {
			// Level 2 gives 10 + 2 * 2 = 14.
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
