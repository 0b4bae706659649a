/*
 * On Start, spawns the collectable from the "MainPool" pool at this object's position.
 */
using System;
using UnityEngine;

[Serializable]
public class spawnCollectable : MonoBehaviour
{
    public Transform collectable;

    public virtual void Start()
    {
        PoolManager.Pools["MainPool"].Spawn(collectable, transform.position, Quaternion.identity);
    }
}
