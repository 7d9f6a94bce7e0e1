using UnityEngine;

public class RankInfo
{
    private static int LEVEL_0 = 0;
    private static int LEVEL_1 = 1000;
    private static int LEVEL_2 = 2000;
    private static int LEVEL_3 = 4000;
    private static int LEVEL_4 = 10000;
    private static int LEVEL_5 = 20000;
    private static int LEVEL_6 = 50000;
    private static int LEVEL_7 = 100000;

    /// <summary>
    /// Branches are checked in ascending threshold order, so the LEVEL constants must stay
    /// increasing.
    /// </summary>
    public static int getRankPer(int distance)
    {
        if (distance == 0)
        {
            return 10;
        }
        else if (distance < LEVEL_1)
        {
            // Integer division: 500 gives (1000 - 500) / 1000 = 0, so 10 + 10 * 1 = 20.
            return 10 + 10 * (1 - (LEVEL_1 - distance) / (LEVEL_1 - LEVEL_0));
        }
        else if (distance < LEVEL_2)
        {
            // Exactly 1000 gives 1000 / 1000 = 1, so 20; 1500 gives 30.
            return 20 + 10 * (1 - (LEVEL_2 - distance) / (LEVEL_2 - LEVEL_1));
        }
        else if (distance < LEVEL_3)
        {
            return 30 + 20 * (1 - (LEVEL_3 - distance) / (LEVEL_3 - LEVEL_2));
        }
        else if (distance < LEVEL_4)
        {
            return 50 + 20 * (1 - (LEVEL_4 - distance) / (LEVEL_4 - LEVEL_3));
        }
        else if (distance < LEVEL_5)
        {
            return 70 + 10 * (1 - (LEVEL_5 - distance) / (LEVEL_5 - LEVEL_4));
        }
        else if (distance < LEVEL_6)
        {
            return 80 + 10 * (1 - (LEVEL_6 - distance) / (LEVEL_6 - LEVEL_5));
        }
        else if (distance < LEVEL_7)
        {
            return 90 + 10 * (1 - (LEVEL_7 - distance) / (LEVEL_7 - LEVEL_6));
        }
        // From 100000 upward the result is fixed at 99.
        return 99;
    }

    public static int getRankList(int distance)
    {
        if (distance == 0)
        {
            return 685472;
        }
        else if (distance < LEVEL_1)
        {
            // Same integer division: 500 gives 625472 - 500000 = 125472.
            return 625472 - 500000 * (1 - (LEVEL_1 - distance) / (LEVEL_1 - LEVEL_0));
        }
        else if (distance < LEVEL_2)
        {
            return 125470 - 80000 * (1 - (LEVEL_2 - distance) / (LEVEL_2 - LEVEL_1));
        }
        else if (distance < LEVEL_3)
        {
            return 45440 - 30000 * (1 - (LEVEL_3 - distance) / (LEVEL_3 - LEVEL_2));
        }
        else if (distance < LEVEL_4)
        {
            return 13437 - 6000 * (1 - (LEVEL_4 - distance) / (LEVEL_4 - LEVEL_3));
        }
        else if (distance < LEVEL_5)
        {
            return 7100 - 4000 * (1 - (LEVEL_5 - distance) / (LEVEL_5 - LEVEL_4));
        }
        else if (distance < LEVEL_6)
        {
            return 3034 - 2400 * (1 - (LEVEL_6 - distance) / (LEVEL_6 - LEVEL_5));
        }
        else if (distance < LEVEL_7)
        {
            return 518 + 10 * (1 - (LEVEL_7 - distance) / (LEVEL_7 - LEVEL_6));
        }
        // From 100000 upward the position is fixed at 1.
        return 1;
    }


}
