// Plays the engine's part for one level: builds the objects in code from the game's scripts, runs
// frames on the engine's stand-in with "Horizontal" held, delivers the bullets' hits on a virus and
// prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

// Clears the object and destroy lists, coroutines, input, saved ints and time, loads scene index 0
// and reseeds Random with 0, so each run starts from the same state.
Engine.Reset();

GameObject blood = Engine.Prefab("Blood");
// Prefabs are assets whose scripts get no Awake, Start or Update; Instantiate names each copy with
// "(Clone)" added, which the counts below go by.
GameObject bullet = Engine.Prefab("Bullet");
bullet.tag = "Gun";
bullet.AddComponent<Collider>();
bullet.AddComponent<Rigidbody>();
// The public fields set below are copied onto every instantiated bullet; AddComponent on an asset
// does not run Awake, so only the copies wake.
Side_Bullet_1 shot = bullet.AddComponent<Side_Bullet_1>();
shot.x = 1;
shot.BulletSpeed = 20;
shot.bloodPrefab = blood;

GameObject camera = new GameObject("Main Camera");
camera.AddComponent<cam_Mover>();
GameObject pauseButton = new GameObject("Pause");
// Setting parent keeps the button's world position, and from then on it follows the camera.
pauseButton.transform.parent = camera.transform;
PauseScript pause = pauseButton.AddComponent<PauseScript>();

GameObject marker = new GameObject("Start");
marker.transform.position = new Vector3(-5, 0, 0);
marker.AddComponent<StartLevel>();

GameObject sub = new GameObject("Submarina_3") { tag = "Player" };
sub.AddComponent<Rigidbody>();
sub.AddComponent<Animator>();
Player_controller controller = sub.AddComponent<Player_controller>();
controller.tilt = 5;
GameObject shootPoint = new GameObject("ShootPoint");
// As a child, the shoot point moves and turns with the sub.
shootPoint.transform.parent = sub.transform;
weapon_1 gun = sub.AddComponent<weapon_1>();
gun.bulletPrefab = bullet;
gun.bPysics = Engine.Prefab("Bubbles");
gun.shootPoint = shootPoint.transform;
gun.reloadTimer_1 = 0.25f;

GameObject virus = new GameObject("Virus_9") { tag = "Enemy" };
virus.transform.position = new Vector3(10, 0, 0);
virus.AddComponent<Collider>();
virus.AddComponent<Animator>();
V9_Health health = virus.AddComponent<V9_Health>();
health.virushealth = 3;
health.bloodSpawn = virus.transform;
health.virusBlood = blood;
health.bonusH = Engine.Prefab("Bonus");

// The axis stays at 1 until it is set again, so every frame of every Run below reads it as held;
// CrossPlatformInputManager reads the same value.
Input.SetAxis("Horizontal", 1);
// One second at the default 0.02 s frame is Math.Round(1 / 0.02) = 50 frames, each with one fixed
// step at timeScale 1.
Engine.Run(1);
Console.WriteLine($"after 1 s: sub at {sub.transform.position}, velocity {sub.GetComponent<Rigidbody>().velocity}, camera at {camera.transform.position}");
GameObject[] bullets = Engine.sceneObjects.Where(o => o.name == "Bullet(Clone)").ToArray();
Console.WriteLine($"bullets fired: {bullets.Length}, the first at {bullets[0].transform.position}");

foreach (GameObject hit in bullets.Take(3))
{
    virus.SendMessage("OnTriggerEnter", hit.GetComponent<Collider>());
    hit.SendMessage("OnTriggerEnter", virus.GetComponent<Collider>());
    // Destroy calls made during the hit take effect at the end of this frame.
    Engine.Frame();
    Console.WriteLine($"hit: virus health {health.virushealth}, dying {virus.GetComponent<Animator>().GetBool("Virus_Die")}, blood {Engine.sceneObjects.Count(o => o.name == "Blood(Clone)")}");
}
Engine.Run(1);
Console.WriteLine($"virus removed: {!Engine.sceneObjects.Contains(virus)}, bullets left: {Engine.sceneObjects.Count(o => o.name == "Bullet(Clone)")}, camera at {camera.transform.position}");
pause.isPause();
// At timeScale 0 a frame adds no scaled time, so no fixed step runs and deltaTime is 0; the line
// below prints the timeScale that isPause left.
Engine.Run(1);
Console.WriteLine($"paused for 1 s: timeScale {Time.timeScale}, camera still at {camera.transform.position}");
