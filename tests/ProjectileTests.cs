/*
 * Builds bullet, virus-shot, torpedo and pickup objects and checks their launch velocity, movement
 * and lifetime. It also checks which contact tags leave blood, explosions or sparks and remove the
 * object. Prefabs are filled before Instantiate, so each clone's scripts start with their fields
 * set.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The projectiles.
/// </summary>
public class ProjectileTests : SceneTest
{
    static GameObject Spawn(GameObject prefab)
    {
        // Every clone starts at (1, 2, 3) unrotated, and the position checks build on that.
        return Object.Instantiate(prefab, new Vector3(1, 2, 3), Quaternion.identity);
    }

    GameObject SideBullet()
    {
        GameObject prefab = Engine.Prefab("Bullet");
        prefab.AddComponent<Rigidbody>();
        // Direction (0, 1, 2) times BulletSpeed 10 gives the launch velocity (0, 10, 20).
        Side_Bullet_1 bullet = prefab.AddComponent<Side_Bullet_1>();
        (bullet.x, bullet.y, bullet.z, bullet.BulletSpeed, bullet.bloodPrefab) = (0, 1, 2, 10, Engine.Prefab("Blood"));
        return prefab;
    }

    [Fact]
    public void Side_Bullet_1_flies_by_its_prefab_impulse_and_leaves_blood_on_an_enemy()
    {
        GameObject bullet = Spawn(SideBullet());
        Assert.Equal(new Vector3(0, 10, 20), bullet.GetComponent<Rigidbody>().velocity);
        Engine.Frame();
        // One frame at that velocity moves the bullet by a fiftieth of it: (0, 0.2, 0.4) is added
        // to (1, 2, 3).
        Assert.Equal(new Vector3(1, 2.2f, 3.4f), bullet.transform.position);
        Hit(bullet, "Enemy");
        Engine.Frame();
        Assert.Equal(1, Count("Blood"));
        Assert.False(Alive(bullet));
    }

    /// <summary>
    /// T_Damage bleeds and removes the bullet, Bullet_Kill removes it without blood, and Orb leaves
    /// it alive with no blood.
    /// </summary>
    [Theory]
    [InlineData("T_Damage", 1, false)]
    [InlineData("Bullet_Kill", 0, false)]
    [InlineData("Orb", 0, true)]
    public void Side_Bullet_1_bleeds_and_vanishes_by_tag(string tag, int blood, bool stays)
    {
        GameObject bullet = Spawn(SideBullet());
        Engine.Frame();
        Hit(bullet, tag);
        Engine.Frame();
        Assert.Equal(blood, Count("Blood"));
        Assert.Equal(stays, Alive(bullet));
    }

    [Fact]
    public void V12_Bullet_flies_with_a_random_push_lives_aliveTime_and_explodes_or_sparks()
    {
        GameObject prefab = Engine.Prefab("V12_Bullet");
        prefab.AddComponent<Rigidbody>();
        V12_Bullet script = prefab.AddComponent<V12_Bullet>();
        (script.bulletEx, script.orbSparcs, script.bulletSpeed, script.aliveTime) = (Engine.Prefab("Explosion"), Engine.Prefab("Sparks"), 2, 0.5f);
        GameObject bullet = Spawn(prefab);
        Vector3 push = bullet.GetComponent<Rigidbody>().velocity;
        // The push is random, so only its bounds are checked: x from -6 to 4, nothing in y, and z
        // from -50 to -20.
        Assert.InRange(push.x, -6, 4);
        Assert.Equal(0, push.y);
        Assert.InRange(push.z, -50, -20);
        // Checks at 0.46 s and 0.52 s bracket aliveTime 0.5 with a margin wider than one step, so
        // the result doesn't rest on where the last step falls.
        Engine.Run(0.46f);
        Assert.True(Alive(bullet));
        Engine.Run(0.06f);
        Assert.False(Alive(bullet));

        GameObject onPlayer = Spawn(prefab);
        GameObject onOrb = Spawn(prefab);
        Engine.Frame();
        Hit(onPlayer, "Player");
        Hit(onOrb, "Orb");
        Engine.Frame();
        // A Player contact explodes the shot and an Orb contact sparks it, giving one of each.
        Assert.Equal((1, 1), (Count("Explosion"), Count("Sparks")));
        Assert.False(Alive(onPlayer) || Alive(onOrb));
    }

    [Fact]
    public void V13_Controller_pushes_along_minus_Z_each_frame()
    {
        GameObject virus = Make("V13");
        Rigidbody body = virus.AddComponent<Rigidbody>();
        virus.AddComponent<V13_Controller>().V13Speed = 0.5f;
        Engine.Run(0.2f);
        // Ten pushes of 0.5 over 0.2 s add up to -5 in z.
        Assert.Equal(new Vector3(0, 0, -5), body.velocity);
    }

    [Fact]
    public void V_Torpeda_Controller_launches_on_Bullet_Kill_and_explodes_on_the_player()
    {
        GameObject torpedo = Make("Torpedo");
        Rigidbody body = torpedo.AddComponent<Rigidbody>();
        body.mass = 2;
        Animator animator = torpedo.AddComponent<Animator>();
        V_Torpeda_Controller controller = torpedo.AddComponent<V_Torpeda_Controller>();
        (controller.torpedaSpeed, controller.explosionPrefab, controller.time_to_Die) = (10, Engine.Prefab("Explosion"), 0.5f);
        Engine.Frame();
        Hit(torpedo, "Bullet_Kill");
        // Checked with no frame in between, so the launch happens inside the contact call:
        // torpedaSpeed 10 over mass 2 gives 5 along -Z.
        Assert.Equal(new Vector3(0, 0, -5), body.velocity);
        Assert.True(animator.GetBool("Virus_Act"));

        Hit(torpedo, "Player");
        Assert.True(animator.GetBool("Torpeda_Ex"));
        Assert.Equal(1, Count("Explosion"));
        Engine.Run(0.46f);
        Assert.True(Alive(torpedo));
        Engine.Run(0.06f);
        Assert.False(Alive(torpedo));
    }

    [Fact]
    public void get_Cannon_vanishes_only_on_Get_Cannon()
    {
        GameObject pickup = Make("Cannon_Pickup");
        pickup.AddComponent<get_Cannon>();
        Hit(pickup, "Player");
        // A Player contact is ignored; only the Get_Cannon tag removes the pickup.
        Engine.Frame();
        Assert.True(Alive(pickup));
        Hit(pickup, "Get_Cannon");
        Engine.Frame();
        Assert.False(Alive(pickup));
    }
}
