/*
 * Wires an EnemySpawnManager to hand-made objects: four spawn points under one parent, two
 * tutorial points, a boss point and one prefab component per shark kind. It then awakes every
 * behaviour made so far. After that, play and shootAll act as the player, dealing 1000 damage to
 * each active shark on the manager's enemy list.
 */
using System.Linq;
using UnityEngine;

// The editor's part (the scene EnemySpawnManager expects) and the player's (shooting).
public static class Scene
{
    public static EnemySpawnManager build()
    {
        GameObject spawnPoints = new GameObject("SharkSpawnPointParent");
        // Spawn points sit 20 apart at z 40, so x is 0, 20, 40 and 60.
        for (int i = 0; i < 4; i++)
            point(20 * i, 40).transform.SetParent(spawnPoints.transform);
        EnemySpawnManager manager = new GameObject("EnemySpawnManager").AddComponent<EnemySpawnManager>();
        manager.SharkSpawnPointParent = spawnPoints;
        manager.tutorialPoints = new[] { point(10, 20), point(30, 20) };
        manager.bossSpawnPoint = point(30, 60).transform;
        manager.levelCompleteOrBossShowDelay = 2f;
        manager.graySharkPrefab = prefab<GraySharkScript>();
        manager.greenSharkPrefab = prefab<GreenSharkScript>();
        manager.orangeSharkPrefab = prefab<OrangeSharkScript>();
        manager.blackSharkPrefab = prefab<BlackSharkScript>();
        manager.bossPrefab = prefab<BossSharkScript>();
        UnityHost.Awake();
        return manager;
    }

    //shoots each shark as it comes, until the boss comes
    public static void play(EnemySpawnManager manager)
    {
        // Stops once the newest shark on the list is a boss, or after 100 one-second rounds; an
        // empty list gives null, which counts as no boss.
        for (int second = 0; second < 100 && !(manager.getEnemyList().LastOrDefault() is BossSharkScript); second++)
        {
            shootAll(manager);
            UnityHost.Run(1f);
        }
    }

    public static void shootAll(EnemySpawnManager manager)
    {
        foreach (EnemyScript shark in manager.getEnemyList())
            if (shark.gameObject.activeSelf)
                shark.takeDamage(1000f);
    }

    private static GameObject point(float x, float z)
    {
        GameObject point = new GameObject("Point");
        point.transform.position = new Vector3(x, 0, z);
        return point;
    }

    private static T prefab<T>() where T : Component, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }
}
