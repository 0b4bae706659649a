/*
 * Waits 1.5 seconds after Start, then activates the assigned object through Activate.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class playText : MonoBehaviour
{
    public GameObject obj;
    // Use this for initialization

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1.5f);
        this.Activate();
    }

    public virtual void Activate()
    {
        this.obj.SetActive(true);
    }
}
