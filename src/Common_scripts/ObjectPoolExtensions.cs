/*
 * Extension-method forms of ObjectPool's calls; CreatePool here asks for a pool of size 0, so it
 * spawns nothing ahead of time.
 */
using UnityEngine;

public static class ObjectPoolExtensions
{
    public static void CreatePool<T>(this T prefab) where T : Component
    {
        ObjectPool.CreatePool(prefab, 0);
    }

    public static T Spawn<T>(this T prefab, Vector3 position) where T : Component
    {
        return ObjectPool.Spawn(prefab, position);
    }

    public static void Recycle<T>(this T obj) where T : Component
    {
        ObjectPool.Recycle(obj);
    }
}
