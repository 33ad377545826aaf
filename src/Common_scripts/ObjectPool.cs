/*
 * Pools instances per prefab, keeping one stack of inactive instances for each prefab and a map
 * from each spawned instance back to its prefab. Spawn reuses a stacked instance or instantiates
 * one, then places and activates it. Recycle deactivates an instance and pushes it onto its
 * prefab's stack, so the instance must have been spawned here first.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ObjectPool
{
    private static Dictionary<Component, Stack<Component>> mPools = new Dictionary<Component, Stack<Component>>();
    private static Dictionary<Component, Component> mPrefabs = new Dictionary<Component, Component>();

    public static void CreatePool<T>(T prefab, int initialPoolSize) where T : Component
    {
        for (int i = 0; i < initialPoolSize; i++)
            Recycle(Spawn(prefab, prefab.transform.position));
    }

    public static T Spawn<T>(T prefab, Vector3 position) where T : Component
    {
        mPools.TryAdd(prefab, new Stack<Component>());
        T obj = mPools[prefab].Count > 0 ? (T)mPools[prefab].Pop() : Object.Instantiate(prefab);
        mPrefabs[obj] = prefab;
        obj.transform.position = position;
        obj.gameObject.SetActive(true);
        return obj;
    }

    public static void Recycle<T>(T obj) where T : Component
    {
        obj.gameObject.SetActive(false);
        mPools[mPrefabs[obj]].Push(obj);
    }
}
