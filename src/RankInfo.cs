/*
 * Maps a distance to two figures using bands bounded by the LEVEL_ constants; within each band the
 * value moves linearly with how far the distance lies between the band's bounds, and the float
 * result is truncated to int. Zero distance and distances of 100000 or more get fixed values.
 */
using UnityEngine;

public class RankInfo
{
    /// <summary>
    /// Band bounds in ascending order; each method's if-chain relies on this order.
    /// </summary>
    private static int LEVEL_0 = 0;
    private static int LEVEL_1 = 1000;
    private static int LEVEL_2 = 2000;
    private static int LEVEL_3 = 4000;
    private static int LEVEL_4 = 10000;
    private static int LEVEL_5 = 20000;
    private static int LEVEL_6 = 50000;
    private static int LEVEL_7 = 100000;

    public static int getRankPer(int distance)
    {
        if (distance == 0)
        {
            // Zero is special-cased, though the first band would also give 10 here.
            return 10;
        }
        else if (distance < LEVEL_1)
        {
            // 500 gives 10 + 10 * 0.5 = 15.
            return (int)(10 + 10 * (1 - (LEVEL_1 - distance) / (float)(LEVEL_1 - LEVEL_0)));
        }
        else if (distance < LEVEL_2)
        {
            // Exactly 1000 gives 20; 1500 gives 25.
            return (int)(20 + 10 * (1 - (LEVEL_2 - distance) / (float)(LEVEL_2 - LEVEL_1)));
        }
        else if (distance < LEVEL_3)
        {
            // 3000 gives 30 + 20 * 0.5 = 40; each band ends where the next one's base starts, here
            // 50.
            return (int)(30 + 20 * (1 - (LEVEL_3 - distance) / (float)(LEVEL_3 - LEVEL_2)));
        }
        else if (distance < LEVEL_4)
        {
            // 7000 gives 50 + 20 * (1 - 3000 / 6000) = 60.
            return (int)(50 + 20 * (1 - (LEVEL_4 - distance) / (float)(LEVEL_4 - LEVEL_3)));
        }
        else if (distance < LEVEL_5)
        {
            // 15000 gives 70 + 10 * 0.5 = 75.
            return (int)(70 + 10 * (1 - (LEVEL_5 - distance) / (float)(LEVEL_5 - LEVEL_4)));
        }
        else if (distance < LEVEL_6)
        {
            // 35000 gives 80 + 10 * 0.5 = 85.
            return (int)(80 + 10 * (1 - (LEVEL_6 - distance) / (float)(LEVEL_6 - LEVEL_5)));
        }
        else if (distance < LEVEL_7)
        {
            // 75000 gives 90 + 10 * 0.5 = 95.
            return (int)(90 + 10 * (1 - (LEVEL_7 - distance) / (float)(LEVEL_7 - LEVEL_6)));
        }
        // 100000 or more caps at 99.
        return 99;
    }

    public static int getRankList(int distance)
    {
        if (distance == 0)
        {
            // Zero returns a larger figure than the first band's start of 625472.
            return 685472;
        }
        else if (distance < LEVEL_1)
        {
            // 500 gives 625472 - 500000 * 0.5 = 375472.
            return (int)(625472 - 500000 * (1 - (LEVEL_1 - distance) / (float)(LEVEL_1 - LEVEL_0)));
        }
        else if (distance < LEVEL_2)
        {
            // 1500 gives 125470 - 80000 * 0.5 = 85470.
            return (int)(125470 - 80000 * (1 - (LEVEL_2 - distance) / (float)(LEVEL_2 - LEVEL_1)));
        }
        else if (distance < LEVEL_3)
        {
            // 3000 gives 45440 - 30000 * 0.5 = 30440.
            return (int)(45440 - 30000 * (1 - (LEVEL_3 - distance) / (float)(LEVEL_3 - LEVEL_2)));
        }
        else if (distance < LEVEL_4)
        {
            // 7000 gives 13437 - 6000 * 0.5 = 10437.
            return (int)(13437 - 6000 * (1 - (LEVEL_4 - distance) / (float)(LEVEL_4 - LEVEL_3)));
        }
        else if (distance < LEVEL_5)
        {
            // 15000 gives 7100 - 4000 * 0.5 = 5100.
            return (int)(7100 - 4000 * (1 - (LEVEL_5 - distance) / (float)(LEVEL_5 - LEVEL_4)));
        }
        else if (distance < LEVEL_6)
        {
            // 35000 gives 3034 - 2400 * 0.5 = 1834.
            return (int)(3034 - 2400 * (1 - (LEVEL_6 - distance) / (float)(LEVEL_6 - LEVEL_5)));
        }
        else if (distance < LEVEL_7)
        {
            return (int)(518 + 10 * (1 - (LEVEL_7 - distance) / (float)(LEVEL_7 - LEVEL_6)));
        }
        // 100000 or more returns 1.
        return 1;
    }


}
