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
        Energy.GetInstance().CurrentEnergy = 0;
        Energy.GetInstance().LastTimeStampTicks = 0;
        Energy.Load();
        Assert.Equal(before - GameEnergyManager.PER_LEVEL_ENERGY_CONSUMPTION + GameEnergyManager.ENERGY_LEVEL_INCREMENT, manager.getCurrentEnergy());
        Assert.True(Energy.GetInstance().LastTimeStampTicks > 0);
    }

    [Fact]
    public void LevelManagerSendsTheLevelsSharksThenStops()
    {
        LMC.g_currentLevel = 2;
        AsLevelManager level = new AsLevelManager();
        Assert.False(level.IsBossLevel());
        Assert.Equal(level.getTotalEnemies(), Constants.totalEnemies);
        int[] ids = Enumerable.Range(0, level.getTotalEnemies()).Select(i => level.generateEnemyId()).ToArray();
        Assert.True(level.isLastShark());
        Assert.Equal(-1, level.generateEnemyId());
        Assert.All(ids, id => Assert.InRange(id, 0, 1));
        Assert.True(level.getEnemyHealth(1) > level.getEnemyHealth(0));
        LMC.g_currentLevel = 5;
        AsLevelManager bossLevel = new AsLevelManager();
        Assert.True(bossLevel.IsBossLevel());
        Assert.True(bossLevel.getTotalEnemies() > level.getTotalEnemies());
        Assert.True(bossLevel.getEnemyHealth(1) > level.getEnemyHealth(1));
    }

    [Fact]
    public void PoolReusesARecycledInstance()
    {
        GraySharkScript prefab = new GameObject("Gray").AddComponent<GraySharkScript>();
        GraySharkScript first = ObjectPoolExtensions.Spawn(prefab, new Vector3(1, 2, 3));
        Assert.NotSame(prefab, first);
        Assert.True(first.gameObject.activeSelf);
        Assert.Equal(3, first.transform.position.z);
        ObjectPoolExtensions.Recycle(first);
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(first, ObjectPoolExtensions.Spawn(prefab, new Vector3(0, 0, 0)));
        Assert.NotSame(first, ObjectPoolExtensions.Spawn(prefab, new Vector3(0, 0, 0)));
    }

    [Fact]
    public void SubsetsAreEveryCombinationInOrder()
    {
        var subsets = Methods.generateSubset("0123");
        Assert.Equal(15, subsets.Count);
        Assert.Equal(new[] { "0", "1", "01", "2" }, subsets.Take(4));
        Assert.Equal("0123", subsets.Last());
        Assert.Equal(15, subsets.Distinct().Count());
    }
}
