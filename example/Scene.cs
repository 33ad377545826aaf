using UnityEngine;

// Does the Unity editor's part: lays out the scene that EnemySpawnManager's inspector fields expect; the host awakes it.
public static class Scene
{
    public static EnemySpawnManager build()
    {
        GameObject spawnPoints = new GameObject("SharkSpawnPointParent");
        for (int i = 0; i < 4; i++)
            point("SpawnPoint" + i, -30 + 20 * i, 40).transform.SetParent(spawnPoints.transform);
        EnemySpawnManager manager = new GameObject("EnemySpawnManager").AddComponent<EnemySpawnManager>();
        manager.SharkSpawnPointParent = spawnPoints;
        manager.tutorialPoints = new[] { point("TutorialPoint0", -10, 20), point("TutorialPoint1", 10, 20) };
        manager.bossSpawnPoint = point("BossSpawnPoint", 0, 60).transform;
        manager.levelCompleteOrBossShowDelay = 2f;
        manager.graySharkPrefab = prefab<GraySharkScript>();
        manager.greenSharkPrefab = prefab<GreenSharkScript>();
        manager.orangeSharkPrefab = prefab<OrangeSharkScript>();
        manager.blackSharkPrefab = prefab<BlackSharkScript>();
        manager.bossPrefab = prefab<BossSharkScript>();
        UnityHost.Awake();
        return manager;
    }

    private static GameObject point(string name, float x, float z)
    {
        GameObject point = new GameObject(name);
        point.transform.position = new Vector3(x, 0, z);
        return point;
    }

    private static T prefab<T>() where T : Component, new()
    {
        T prefab = new GameObject(typeof(T).Name).AddComponent<T>();
        prefab.gameObject.SetActive(false);
        return prefab;
    }
}
