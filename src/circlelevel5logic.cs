/*
 * Plays a collision sound on every contact, and when the contact is with a collider tagged
 * "ground", replaces this collider's material with newMaterial.
 */
using System;
using UnityEngine;

[Serializable]
public class circlelevel5logic : MonoBehaviour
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

    public virtual void OnCollisionEnter(Collision col)
    {
        AudioController.Play("collides5");
        // Non-ground collisions still play the sound but keep the material.
        if (col.collider.CompareTag("ground"))
            this.collider.material = this.newMaterial;
    }
}
