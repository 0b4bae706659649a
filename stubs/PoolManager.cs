// Replacement for the PoolManager asset: named pools that spawn copies of a prefab.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PoolManager
{
    public static Dictionary<string, SpawnPool> Pools = new();
}

public class SpawnPool : List<Transform>
{
    public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
    {
        var copy = Object.Instantiate(prefab, pos, rot);
        Add(copy);
        foreach (var script in copy.gameObject.components.OfType<MonoBehaviour>())
            script.Call("OnSpawned");
        return copy;
    }
}
