// The start: plays a first launch (the tutorial), then a boss level, as a player would.
using UnityEngine;

// Signs in before anything is reported, since the tests expect scores and achievements sent before
// sign-in to be dropped.
Social.localUser.Authenticate(signedIn => Debug.Log("Signed in: " + signedIn));
EnemySpawnManager.OnLevelCompleted += () => Debug.Log("OnLevelCompleted");
EnemySpawnManager manager = Scene.build();

startLevel();
manager.onTutorialSpawning();
// Four seconds of game time let the tutorial sharks arrive before they are shot; the tests expect
// four by then.
UnityHost.Run(4f);
Scene.shootAll(manager);
manager.tutorialLevelComplete();

// Five is a multiple of 5, so AsLevelManager treats this as a boss level.
LMC.g_currentLevel = 5;
startLevel();
Scene.play(manager);
Scene.shootAll(manager);

PlayServicesManager.SubmitScore(LMC.g_currentLevel, PlayServicesManager.LEADERBOARD_ID_LEVEL);
PlayServicesManager.UnlockAchievement(PlayServicesManager.ACHIEVEMENT_FIRST_KILL);
PlayServicesManager.ShowLeaderboard();
PlayServicesManager.ShowAchievement();

void startLevel()
{
    Debug.Log("Energy " + GameEnergyManager.GetInstance().getCurrentEnergy());
    manager.startSpawning();
    Debug.Log("Energy " + GameEnergyManager.GetInstance().getCurrentEnergy());
}
