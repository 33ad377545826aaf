/*
 * Small helpers: every non-empty subset of a string's characters, a paused check, and an inclusive
 * random integer.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Methods
{
    public static List<string> generateSubset(string set)
    {
        List<string> subsets = new List<string>();
        // Each mask from 1 to 2^n - 1 keeps the characters whose bit is set; for "abc", mask 5
        // (binary 101) gives "ac".
        for (int mask = 1; mask < (1 << set.Length); mask++)
        {
            string subset = "";
            for (int i = 0; i < set.Length; i++)
            {
                if ((mask & (1 << i)) != 0)
                    subset += set[i];
            }
            subsets.Add(subset);
        }
        return subsets;
    }

    public static bool isPaused()
    {
        return Time.timeScale == 0f;
    }

    public static int getRandomNumber(int min, int max)
    {
        // Range excludes its upper bound, so adding 1 makes (1, 6) give 1 to 6.
        return Random.Range(min, max + 1);
    }
}
