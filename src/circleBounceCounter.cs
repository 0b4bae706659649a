/*
 * Counts contacts with colliders tagged "ground", playing a bounce sound for each until the count
 * reaches allowedBounces, when it plays an explosion, spawns the effect from the shared "MainPool"
 * and freezes the body. FixedUpdate pushes the body with applyForce each physics step while that
 * vector is nonzero.
 */
using System;
using UnityEngine;

[Serializable]
public class circleBounceCounter : MonoBehaviour
{
    public Transform effect;
    private int bounceCount;
    public int allowedBounces = 3;
    public Rigidbody rb;
    public Vector3 applyForce;

    // Use this for initialization
    public virtual void Start()
    {
        this.rb = (Rigidbody)this.GetComponent(typeof(Rigidbody));
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.collider.CompareTag("ground"))
        {
            this.bounceCount++;
            if (this.bounceCount != this.allowedBounces)
                AudioController.Play("collides1");

            // With allowedBounces 3, ground hits one and two play the bounce sound and hit three
            // explodes; zero or less is never matched.
            if (this.bounceCount == this.allowedBounces)
            {
                AudioController.Play("explosions1");
                var spawnPos = new Vector3(this.transform.position.x, this.transform.position.y, -10);
                PoolManager.Pools["MainPool"].Spawn(this.effect, spawnPos, Quaternion.identity);
                this.rb.isKinematic = true;
            }
        }
    }

    public virtual void FixedUpdate()
    {
        if (this.applyForce != Vector3.zero)
            this.rb.AddForce(this.applyForce);
    }
}
