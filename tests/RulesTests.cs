/*
 * xUnit tests of rules checked apart from spawning: energy through Save and Load, AsLevelManager's
 * counts and health, pool reuse and subset order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
    [Fact]
    public void EnergyJobsGoThroughSaveAndLoad()
    {
        GameEnergyManager manager = GameEnergyManager.GetInstance();
        int before = manager.getCurrentEnergy();
        manager.ConsumeLevelEquivalentEnergy();
        manager.EnergyIncrement();
        manager.UpdateTimeStamp();
        // Zeroing the live fields first shows that Load brings the values back from PlayerPrefs.
        Energy.GetInstance().CurrentEnergy = 0;
        Energy.GetInstance().LastTimeStampTicks = 0;
        Energy.Load();
        Assert.Equal(before - 10 + 2, manager.getCurrentEnergy());
        Assert.NotEqual(0, Energy.GetInstance().LastTimeStampTicks);
    }

    [Fact]
    public void LevelManagerSendsTheLevelsSharksThenStops()
    {
        LMC.g_currentLevel = 2;
        AsLevelManager level = new AsLevelManager();
        // Level 2 gives 4 + 2*2 = 8 ids, each from Random.Range(0, 2), so 0 or 1; after the 8th id
        // isLastShark holds, and a 9th call gives -1.
        int[] ids = Enumerable.Range(0, Constants.totalEnemies).Select(i => level.generateEnemyId()).ToArray();
        Assert.True(level.isLastShark());
        Assert.Equal(-1, level.generateEnemyId());
        Assert.All(ids, id => Assert.InRange(id, 0, 1));
        Assert.False(level.IsBossLevel());
        LMC.g_currentLevel = 5;
        AsLevelManager bossLevel = new AsLevelManager();
        Assert.True(bossLevel.IsBossLevel());
        // level keeps the 2 it read at construction: type 1 has 45 health at level 5 against 30 at
        // level 2, and type 0 at level 2 has 20.
        Assert.True(bossLevel.getEnemyHealth(1) > level.getEnemyHealth(1));
        Assert.True(level.getEnemyHealth(1) > level.getEnemyHealth(0));
    }

    [Fact]
    public void PoolReusesARecycledInstance()
    {
        GraySharkScript prefab = new GameObject("Gray").AddComponent<GraySharkScript>();
        GraySharkScript shark = ObjectPoolExtensions.Spawn(prefab, new Vector3(1, 2, 3));
        Assert.Equal(3, shark.transform.position.z);
        ObjectPoolExtensions.Recycle(shark);
        Assert.False(shark.gameObject.activeSelf);
        // The recycled instance comes back off the stack; the next spawn finds the stack empty and
        // instantiates a copy.
        Assert.Same(shark, ObjectPoolExtensions.Spawn(prefab, new Vector3()));
        Assert.True(shark.gameObject.activeSelf);
        Assert.NotSame(shark, ObjectPoolExtensions.Spawn(prefab, new Vector3()));
    }

    [Fact]
    public void SubsetsAreEveryCombinationInOrder()
    {
        var subsets = Methods.generateSubset("0123");
        // Four characters give 2^4 - 1 = 15 subsets, ordered by mask: 1 gives "0", 2 gives "1", 3
        // gives "01", 4 gives "2", and 15 gives all four.
        Assert.Equal(15, subsets.Distinct().Count());
        Assert.Equal("0 1 01 2", string.Join(" ", subsets.Take(4)));
        Assert.Equal("0123", subsets.Last());
    }
}
