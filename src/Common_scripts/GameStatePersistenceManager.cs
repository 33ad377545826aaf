/*
 * Links energy use to level starts: on load Unity calls RegisterLevelStartCallback, which
 * subscribes to EnemySpawnManager.OnLevelStarted so every level start consumes one level's worth
 * of energy.
 */
using UnityEngine;


public class GameStatePersistenceManager
{
    private static GameEnergyManager GameEnergyManagerInstance;
    static GameStatePersistenceManager(){
        GameEnergyManagerInstance = GameEnergyManager.GetInstance();
    }

    [RuntimeInitializeOnLoadMethod]
    private static void RegisterLevelStartCallback()
    {
        EnemySpawnManager.OnLevelStarted += LevelStartCallbackFunction;
    }

    private static void LevelStartCallbackFunction()
    {
        GameEnergyManagerInstance.ConsumeLevelEquivalentEnergy();
    }  
}
