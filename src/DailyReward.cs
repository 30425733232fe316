/*
 * Grants a fixed coin reward at most once per calendar day, adding it to the saved bank, showing a
 * message for a delay and recording the day it was given.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class DailyReward : MonoBehaviour
{
    public GameObject rewardGO;
    public Text rewardText;
    public Text errorUI;

    public float delayOfRewardAnimation = 5f;
    public int coinReward = 50000;

    int lastHour;
    int lastDay;

    public void GetDailyReward()
    {
        lastDay = SavedDataManager.GetLastDayRewarded();

        // The whole date is compared as a day number, so a reward is allowed once on each new day.
        if ((DateTime.Today - DateTime.MinValue).Days != lastDay)
        {
            StartCoroutine(GetReward());
        }
        else
        {
            errorUI.text = "You got daily reward today.";
        }
    }

    IEnumerator GetReward()
    {
        // Bank and day are saved before the wait, so the reward counts even if the coroutine stops
        // during the animation.
        SavedDataManager.SaveBank(SavedDataManager.GetBank() + coinReward);
        rewardText.text = "You earned " + coinReward.ToString() + " coins";
        rewardGO.SetActive(true);
        // Stores days since DateTime.MinValue, the same number GetDailyReward compares.
        SavedDataManager.SaveLastDayRewarded((DateTime.Today - DateTime.MinValue).Days);

        yield return new WaitForSeconds(delayOfRewardAnimation);

        rewardGO.SetActive(false);

    }

}
