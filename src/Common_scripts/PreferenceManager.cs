/*
 * Keeps whether the tutorial was shown as a PlayerPrefs int, 1 for yes; a key never set reads as
 * not shown.
 */
using UnityEngine;

public static class PreferenceManager
{
    private const string GAME_TUTORIAL_SHOWN = "GameTutorialShowin";

    public static bool getGameTutorialShown()
    {
        return PlayerPrefs.GetInt(GAME_TUTORIAL_SHOWN, 0) == 1;
    }

    public static void setGameTutorialShown(bool shown)
    {
        PlayerPrefs.SetInt(GAME_TUTORIAL_SHOWN, shown ? 1 : 0);
    }
}
