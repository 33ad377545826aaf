using UnityEngine;

public static class PreferenceManager
{
    private const string GAME_TUTORIAL_SHOWIN = "GameTutorialShowin";

    public static bool getGameTutorialShowin()
    {
        return PlayerPrefs.GetInt(GAME_TUTORIAL_SHOWIN, 0) == 1;
    }

    public static void setGameTutorialShowin(bool shown)
    {
        PlayerPrefs.SetInt(GAME_TUTORIAL_SHOWIN, shown ? 1 : 0);
    }
}
