/*
 * xUnit tests that play EnemySpawnManager through a scene from Scene.build, advancing coroutines
 * with UnityHost.Run. They check the enemy list, LMC counters, PlayerPrefs, energy and the console
 * log. Because the tests share static state, such as LMC, PlayerPrefs, pools, coroutines and
 * OnLevelCompleted handlers, each sets its own level and tutorial flag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobsTests
{
    private static EnemySpawnManager start(int level, bool tutorialShown)
    {
        LMC.g_currentLevel = level;
        PreferenceManager.setGameTutorialShown(tutorialShown);
        EnemySpawnManager manager = Scene.build();
        manager.startSpawning();
        return manager;
    }

    private static string kinds(EnemySpawnManager manager)
    {
        // Shortens each type name, for example GraySharkScript to Gray, keeping list order.
        return string.Join(" ", manager.getEnemyList().Select(s => s.GetType().Name.Replace("SharkScript", "")));
    }

    [Fact]
    public void LevelIsPlayedToOnLevelCompleted()
    {
        bool completed = false;
        // The handler stays on the static event after this test ends.
        EnemySpawnManager.OnLevelCompleted += () => completed = true;
        Scene.play(start(1, true));
        Assert.True(completed);
    }

    [Fact]
    public void BossLevelEndsInTheBoss()
    {
        EnemySpawnManager manager = start(5, true);
        Scene.play(manager);
        EnemyScript boss = manager.getEnemyList().Last();
        Assert.IsType<BossSharkScript>(boss);
        // At level 5 getBossHealth is 10*8 + 5*5 = 105, so 104 damage leaves 1, and the last point
        // brings it to 0, which already kills.
        boss.takeDamage(manager.getLevelManager().getBossHealth() - 1);
        Assert.True(boss.gameObject.activeSelf);
        boss.takeDamage(1);
        Assert.False(boss.gameObject.activeSelf);
        // takeDamage never counts the boss, so 0 must come from the ordinary sharks shot in play.
        Assert.Equal(0, LMC.g_enemyUnitsRemaining);
    }

    [Fact]
    public void TutorialSendsFourSharksWithTheKillShotLast()
    {
        EnemySpawnManager manager = start(1, false);
        manager.onTutorialSpawning();
        UnityHost.Run(4f);
        Assert.Equal("Gray Gray Gray Green", kinds(manager));
        Assert.True(Constants.isTutorialKillShot);
        manager.tutorialLevelComplete();
        Assert.True(PreferenceManager.getGameTutorialShown());
    }

    [Fact]
    public void TutorialSpawnSendsFiveGreenSharks()
    {
        EnemySpawnManager manager = start(1, false);
        manager.tutorialSpawn();
        Assert.Equal(4 + 5, LMC.g_enemyUnitsRemaining);
        Assert.Equal("Green Green Green Green Green", kinds(manager));
    }

    [Fact]
    public void DirectionGroupsWalkTheCombinationsAndWrap()
    {
        EnemySpawnManager manager = start(1, false);
        // The expectations fit a walk over the 15 non-empty subsets of four kinds in
        // generateSubset's order (0 1 01 2 ...). Each kind lies in 8 subsets, giving 32 sharks,
        // and a 16th call wraps to the first for 1 more.
        for (int i = 0; i < 16; i++)
            manager.spawnEnemyWithDirection();
        Assert.StartsWith("Gray Green Gray Green Orange", kinds(manager));
        Assert.EndsWith("Orange Black Gray", kinds(manager));
        Assert.Equal(4 + 32 + 1, LMC.g_enemyUnitsRemaining);
    }

    [Fact]
    public void RecycleAllEnemiesPutsEverySharkAway()
    {
        EnemySpawnManager manager = start(1, false);
        manager.tutorialSpawn();
        manager.recycleAllEnemies();
        Assert.Equal(5, manager.getEnemyList().Count(s => !s.gameObject.activeSelf));
    }

    [Fact]
    public void KillSpawningStopsTheLevel()
    {
        EnemySpawnManager manager = start(1, true);
        manager.killSpawning();
        UnityHost.Run(30f);
        Assert.Empty(manager.getEnemyList());
    }

    [Fact]
    public void LevelStartCostsOneLevelsEnergy()
    {
        // Read before start, which already takes the energy.
        int before = GameEnergyManager.GetInstance().getCurrentEnergy();
        start(1, false);
        Assert.Equal(before - 10, GameEnergyManager.GetInstance().getCurrentEnergy());
    }

    [Fact]
    public void OnlyASignedInPlayersScoreAndAchievementAreReported()
    {
        System.IO.StringWriter screen = new System.IO.StringWriter();
        // Debug.Log writes to Console here, so redirecting it captures the reports; the redirect
        // is not undone.
        System.Console.SetOut(screen);
        PlayServicesManager.SubmitScore(3, "level");
        PlayServicesManager.UnlockAchievement("first");
        Social.localUser.Authenticate(signedIn => { });
        PlayServicesManager.SubmitScore(7, "level");
        PlayServicesManager.UnlockAchievement("ten");
        PlayServicesManager.ShowLeaderboard();
        PlayServicesManager.ShowAchievement();
        // Only reports made after sign-in reach Social, so score 3 and achievement "first" are
        // absent, and an unlock shows as 100%.
        Assert.Contains("Leaderboard [level: 7]\nAchievements [ten: 100%]", screen.ToString());
    }
}
