using UnityEngine;
using System;
using System.Globalization;

/// <summary>
/// Counts the player's consecutive days of play (1 to 6) in PlayerPrefs; each day counted
/// unlocks one more daily bonus item.
/// </summary>
public class DailyBonus : MonoBehaviour
{
    private const string LAST_PLAY_DATE = "DAILY_BONUS_LAST_PLAY_DATE";
    private const string PLAY_DAYS_COUNT = "DAILY_BONUS_PLAY_DAYS_COUNT";
    private const string DATE_FORMAT = "yyyy-MM-dd";
    private const int MAX_DAYS = 6;

    private static DailyBonus instance;
    public static DailyBonus Instance
    {
        get { return instance; }
    }

    private int playDaysCount;
    private bool isBonusReady;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The first start of a day after a day of play adds one day (at most 6); after a missed day
    /// the count starts again at 1; another start on the same day keeps it.
    /// </summary>
    public void initializeDailyLoginBonus()
    {
        DateTime today = DateTime.Today;

        if (PlayerPrefs.HasKey(LAST_PLAY_DATE))
        {
            DateTime lastPlayDate = DateTime.ParseExact(PlayerPrefs.GetString(LAST_PLAY_DATE, string.Empty), DATE_FORMAT, CultureInfo.InvariantCulture);
            int daysSinceLastPlay = (today - lastPlayDate).Days;
            playDaysCount = PlayerPrefs.GetInt(PLAY_DAYS_COUNT, 1);
            isBonusReady = daysSinceLastPlay > 0;

            if (daysSinceLastPlay == 1)
            {
                playDaysCount = Math.Min(playDaysCount + 1, MAX_DAYS);
            }
            else if (daysSinceLastPlay > 1)
            {
                playDaysCount = 1;
            }
        }
        else
        {
            playDaysCount = 1;
            isBonusReady = true;
        }

        PlayerPrefs.SetString(LAST_PLAY_DATE, today.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
        PlayerPrefs.SetInt(PLAY_DAYS_COUNT, playDaysCount);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// True when this start is the first of a new day.
    /// </summary>
    public bool IsBonusReady()
    {
        return isBonusReady;
    }

    /// <summary>
    /// Unlocks and saves one item per day counted, in order.
    /// </summary>
    public void UnlockDailyBonusItems(StandardItem[] items)
    {
        for (int i = 0; i < playDaysCount; i++)
        {
            items[i].isLocked = false;
            items[i].SaveData();
        }
    }
}
