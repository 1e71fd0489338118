/*
 * Holds values shared across scenes: Coin reads and writes PlayerPrefs on every access, while the
 * other fields are plain statics held only in memory.
 */
using UnityEngine;

public static class GlobalValue
{
    public static int Coin          //存在PlayerPrefs里，重启后还在
    {
        get { return PlayerPrefs.GetInt("Coin"); }
        set { PlayerPrefs.SetInt("Coin", value); }
    }

    public static int[] TheRecordNumber;        //解锁情况

    public static int VideoAppear;
    public static int CommentAppear;
    public static int HutuiAppear;
    public static int GetNoTest_BL;
    public static int GetShowAdsLevel;
    public static int UITypeAppear;
}
