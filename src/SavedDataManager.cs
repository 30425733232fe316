/*
 * Keeps the avatar index, the bank and the last rewarded day as PlayerPrefs ints under fixed keys;
 * each getter gives 0 until its key has been saved.
 */
using UnityEngine;

public static class SavedDataManager
{
    public static int GetAvatar()
    {
        return PlayerPrefs.GetInt("Avatar", 0);
    }

    public static void SaveAvatar(int index)
    {
        PlayerPrefs.SetInt("Avatar", index);
    }

    public static int GetBank()
    {
        return PlayerPrefs.GetInt("Bank", 0);
    }

    public static void SaveBank(int bank)
    {
        PlayerPrefs.SetInt("Bank", bank);
    }

    public static int GetLastDayRewarded()
    {
        return PlayerPrefs.GetInt("LastDayRewarded", 0);
    }

    public static void SaveLastDayRewarded(int day)
    {
        PlayerPrefs.SetInt("LastDayRewarded", day);
    }
}
