/*
 * Static wrapper over Unity's Social API for leaderboards and achievements, together with the id
 * constants callers pass in. Score and achievement reports return silently when the local user is
 * not authenticated, and their callbacks only log the result flag. The two show methods open the
 * platform UI without that check.
 */
using UnityEngine;
using GooglePlayGames;

public class PlayServicesManager
{

    /// <summary>
    /// Leaderboard ids that callers pass as leaderboardId to SubmitScore.
    /// </summary>
    public const string LEADERBOARD_ID_LEVEL = "YOUR_LEADERBOARD_ID_LEVEL";
    public const string LEADERBOARD_ID_XP = "YOUR_LEADERBOARD_ID_XP";

    //KILLS ACHIVEMENEMTS
    public const string ACHIEVEMENT_FIRST_KILL = "YOUR_ACHIEVEMENT_ID_FIRST_KILL";
    public const string ACHIEVEMENT_FIVE_KILL = "YOUR_ACHIEVEMENT_ID_FIVE_KILL";
    public const string ACHIEVEMENT_TEN_KILL = "YOUR_ACHIEVEMENT_ID_TEN_KILL";
    public const string ACHIEVEMENT_FIFTY_KILL = "YOUR_ACHIEVEMENT_ID_FIFTY_KILL";

    //UPGRADE ACHIVEMENTS
    public const string ACHIEVEMENT_FIRST_UPGRADE = "YOUR_ACHIEVEMENT_ID_FIRST_UPGRADE";
    public const string ACHIEVEMENT_FULLY_UPGRADE_FIRST_GUN = "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_FIRST_GUN";
    public const string ACHIEVEMENT_BOUGHT_ALL_GUNS = "YOUR_ACHIEVEMENT_ID_BOUGHT_ALL_GUNS";
    public const string ACHIEVEMENT_FULLY_UPGRADE_ALL_GUNS = "YOUR_ACHIEVEMENT_ID_FULLY_UPGRADE_ALL_GUNS";

    //CONQUER BOSSE ACHIVEMENTS
    public const string ACHIEVEMENT_ONE_BOSSES = "YOUR_ACHIEVEMENT_ID_ONE_BOSSES";
    public const string ACHIEVEMENT_TWO_BOSSES = "YOUR_ACHIEVEMENT_ID_TWO_BOSSES";
    public const string ACHIEVEMENT_FIVE_BOSSES = "YOUR_ACHIEVEMENT_ID_FIVE_BOSSES";
    public const string ACHIEVEMENT_TEN_BOSSES = "YOUR_ACHIEVEMENT_ID_TEN_BOSSES";
    public const string ACHIEVEMENT_TWENTY_BOSSES = "YOUR_ACHIEVEMENT_ID_TWENTY_BOSSES";


    //Submitting leaderboard score
    public static void SubmitScore(int score, string leaderboardId)
    {
        // An unauthenticated user gets no report and no callback, so nothing is logged.
        if (!Social.localUser.authenticated)
            return;

	
		    // The outcome arrives later through OnSubmitScore.
		    Social.ReportScore(score, leaderboardId, OnSubmitScore);
    }

   /// <summary>
   /// Receives true when the report succeeded; a failure is only logged and not retried.
   /// </summary>
   static void  OnSubmitScore( bool result)
   {
        Debug.Log("GPGUI: OnSubmitScore: " + result);
   }

    public static void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public static void UnlockAchievement(string achievementId)
    {
        if (!Social.localUser.authenticated)      
            return;
        
        // Social treats progress as a percentage, so 100 unlocks the achievement fully in one
        // report.
        Social.ReportProgress(achievementId, 100.0f, OnUnlockAchievement);
    }

    public static void OnUnlockAchievement(bool result){
        Debug.Log("OnUnlockAchievement "+ result);
    }

    /// <summary>
    /// Opens the achievements UI even when the user is not signed in.
    /// </summary>
    public static void ShowAchievement()
    {
        Social.ShowAchievementsUI();
    }
}
