/*
 * Stores an int array under one PlayerPrefs string key as comma-separated numbers, e.g. {1,0,1} as
 * "1,0,1"; an empty or missing key yields defaultSize copies of defaultValue.
 */
using System;
using UnityEngine;

public static class PlayerPrefsExtend
{
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        string text = PlayerPrefs.GetString(key);
        if (text == "")
        {
            int[] array = new int[defaultSize];
            Array.Fill(array, defaultValue);
            return array;
        }
        return Array.ConvertAll(text.Split(','), int.Parse);
    }

    public static void SetIntArray(string key, int[] array)
    {
        PlayerPrefs.SetString(key, string.Join(",", array));
    }
}
