/*
 * Sprint upgrade: the constructor reads the saved level from PlayerPrefs key "Sprint" (0 when
 * absent), saveData writes the current level back, and cleanData resets it to 0.
 */
using UnityEngine;

public class PropSprint : Prop
{
    public static int SPEED_MULTIPLE = 4;
    static int BASE_MONEY = 1000;
    static int BASE_MONEY_SECTION = 1000;

    static int BASE_TIME = 5;
    static int BASE_TIME_SECTION = 1;

    private static string PROP_DESC = "Sprint";
    public PropSprint()
    {
        level = PlayerPrefs.GetInt(PROP_DESC, 0);
        typeItem = TypeItem.ItemSprint;
    }

    public override int getUpdateLevelPrice(int level)
    {
        // Level 4 costs 1000 + 1000 * 4 = 5000; a level outside 0..MAX_LEVEL yields the level-0
        // price 1000, not 0 as in the other props.
        if (level >= 0 && level <= Prop.MAX_LEVEL)
        {
            return BASE_MONEY + BASE_MONEY_SECTION * level;
        }
        return BASE_MONEY;
    }

    public override int getLevelTime(int level)
    {
        // Level 4 gives 5 + 1 * 4 = 9; out of range gives 5.
        if (level >= 0 && level <= Prop.MAX_LEVEL)
        {
            return BASE_TIME + BASE_TIME_SECTION * level;
        }
        return BASE_TIME;
    }

    public override void saveData()
    {
        PlayerPrefs.SetInt(PROP_DESC, getLevel());
    }

    public override void cleanData()
    {
        PlayerPrefs.SetInt(PROP_DESC, 0);
    }
}
