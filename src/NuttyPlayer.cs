/*
 * Keeps a player's running score, plus the best score and best star count for each level in two
 * dictionaries keyed by level name. The Post methods store a new value only when it beats the
 * stored one and report whether it did. The Get methods read the stored best and return 0 for a
 * level never posted.
 */
using System.Collections.Generic;
using UnityEngine;

public class NuttyPlayer : MonoBehaviour {
    public int score = 0;
    public int stars = 0;
    public int maxStars = 25;
    public Dictionary<string, int> levelScores = new Dictionary<string, int>();
    public Dictionary<string, int> levelStars = new Dictionary<string, int>();


    public bool PostLevelScore(string levelName, int stat)
    {
        // score adds up every posted value, even one that does not beat the level's best.
        score += stat;
        return CheckLevelStats(levelScores, levelName, stat);
    }

    public bool PostLevelStars(string levelName, int stat)
    {
        return CheckLevelStats(levelStars, levelName, stat);
    }

    public int GetLevelScore(string levelName, int stat)
    {
        return GetHighLevelStats(levelScores, levelName, stat);
    }

    public int GetLevelStars(string levelName, int stat)
    {
        return GetHighLevelStats(levelStars, levelName, stat);
    }

    private int GetHighLevelStats(Dictionary<string, int> dictionary, string levelName, int stat)
    {
        if (!dictionary.ContainsKey(levelName))
            return 0;

        return dictionary[levelName]; 
    }

    private bool CheckLevelStats(Dictionary<string, int> dictionary, string levelName, int stat)
    {
        if (!dictionary.ContainsKey(levelName))
        {
            dictionary.Add(levelName, stat);
            return true;
        }
        else
        {
            int lastStat = dictionary[levelName];
            Debug.Log("Last Score " + lastStat + " | Current Score: " + stat);
            // Only a strictly higher value replaces the best. Posting 120 over a stored 120
            // returns false, while posting 150 replaces it and returns true.
            if (lastStat < stat)
            {
                dictionary.Remove(levelName);
                dictionary.Add(levelName, stat);
                return true;
            }
            else
            {
                return false;
            }
            

        }
    }
}
