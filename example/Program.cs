// Plays the engine's part: builds the scene, steps it for 4 s and reports ground contacts.
using System;
using UnityEngine;

// The pool is registered under "MainPool" before the loop runs. Indexing pool[0] in the loop
// throws if nothing has been spawned into it by step 50.
var pool = PoolManager.Pools["MainPool"] = new SpawnPool();
// Collision.collider here is the Transform of a ground-tagged object, so CompareTag on it sees
// "ground".
var ground = new Collision(new GameObject { tag = "ground" }.transform);

var ball = new GameObject().AddComponent<circleBounceCounter>();
ball.gameObject.AddComponent<Rigidbody>();
ball.effect = new GameObject().transform;

var level5 = new GameObject().AddComponent<circlelevel5logic>();
level5.gameObject.AddComponent<Collider>();
level5.newMaterial = new PhysicMaterial();

var prefab = new GameObject();
// Step skips inactive objects, so the prefab's own scripts never run; only copies made by Spawn
// do.
prefab.SetActive(false);
prefab.AddComponent<circlelevel4logic>().applyForce = new Vector3(1, 0, 0);
prefab.AddComponent<Rigidbody>();
var spawner = new GameObject().AddComponent<spawnCollectable>();
spawner.collectable = prefab.transform;
spawner.transform.position = new Vector3(2, 3, 0);

var text = new GameObject().AddComponent<playText>();
text.obj = new GameObject();
text.obj.SetActive(false);

// 200 steps of 0.02 s simulate 4 s. The check below lets only steps 50, 100, 150 and 200 feed a
// ground contact and print a report, one per simulated second.
for (var step = 1; step <= 200; step++)
{
    MonoBehaviour.Step(0.02f);
    if (step % 50 > 0)
        continue;
    ball.OnCollisionEnter(ground);
    level5.OnCollisionEnter(ground);
    // Reads the x velocity of the first copy the pool spawned.
    var speed = ((Rigidbody)pool[0].GetComponent(typeof(Rigidbody))).velocity.x;
    Console.WriteLine($"{step / 50} s: level 4 ball speed {speed}, text shown {text.obj.activeSelf}, ball frozen {ball.rb.isKinematic}");
}
Console.WriteLine("sounds: " + string.Join(", ", AudioController.played));
// Spawn positions print after the sounds line, in the order they were spawned.
foreach (var spawned in pool)
    Console.WriteLine($"spawned at {spawned.position}");
Console.WriteLine($"level 5 material changed: {level5.collider.material == level5.newMaterial}");
