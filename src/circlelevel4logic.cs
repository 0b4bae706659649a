/*
 * Pushes the body with applyForce each physics step until ForceTimer, started from OnSpawned,
 * zeroes it three seconds later. Only the first collision of any kind plays the sound and swaps
 * the collider's material for newMaterial, because firstContact is cleared then and nothing sets
 * it back.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class circlelevel4logic : MonoBehaviour
{
    public PhysicMaterial newMaterial;
    public Transform effect;
    private int bounceCount;
    public int allowedBounces = 3;
    public Rigidbody rb;
    public Vector3 applyForce;
    private bool firstContact = true;

    // Use this for initialization
    public virtual void Start()
    {
        this.rb = (Rigidbody)this.GetComponent(typeof(Rigidbody));
    }

    public virtual void OnSpawned()
    {
        StartCoroutine(this.ForceTimer());
    }

    public virtual IEnumerator ForceTimer()
    {
        // Without an OnSpawned call this timer never starts and the force stays on.
        yield return new WaitForSeconds(3);
        this.applyForce = Vector3.zero;
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (this.firstContact)
        {
            AudioController.Play("collides1");
            this.firstContact = false;
            this.collider.material = this.newMaterial;
        }
    }

    public virtual void FixedUpdate()
    {
        if (this.applyForce != Vector3.zero)
            this.rb.AddForce(this.applyForce);
    }
}
