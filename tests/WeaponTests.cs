/*
 * Checks when Player_Shooting fires and which prefab and cooldown it picks. It also checks the
 * timers of three mounted guns, the blinking jalo, and how pickups switch upgrade objects and
 * energy restores health. Shots are counted as clones in the scene, so counts add up within a
 * test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's weapons, upgrades and energy.
/// </summary>
public class WeaponTests : SceneTest
{
    /// <summary>
    /// Builds a sub with an Animator and a child gun that fires from its own position; Attack is
    /// read from the parent's Animator.
    /// </summary>
    Player_Shooting Shooter()
    {
        GameObject sub = Make("Sub");
        sub.AddComponent<Animator>();
        Player_Shooting shooting = Make("Gun", parent: sub).AddComponent<Player_Shooting>();
        shooting.bulletPrefab = Engine.Prefab("Bullet");
        shooting.bulletPrefab_2 = Engine.Prefab("Laser");
        shooting.bPysics = Engine.Prefab("Bubbles");
        shooting.shootPoint = shooting.transform;
        (shooting.reloadTimer_1, shooting.reloadTimer_2, shooting.reloadTimer_3) = (0.11f, 0.51f, 1.01f);
        return shooting;
    }

    [Fact]
    public void Player_Shooting_fires_while_Fire1_is_held_and_not_while_cooling_down()
    {
        Player_Shooting shooting = Shooter();
        shooting.weaponStatus = 2;
        // weaponStatus 2 uses the 0.51 s cooldown, and a full second without Fire1 fires nothing.
        Engine.Run(1);
        Assert.Equal(0, Count("Bullet"));

        Input.SetButton("Fire1", true);
        Engine.Frame();
        Assert.Equal(1, Count("Bullet"));
        Assert.Equal(1, Count("Bubbles"));
        Assert.True(shooting.GetComponentInParent<Animator>().GetBool("Attack"));
        // The first shot, with one bubble burst and Attack set, comes in the frame Fire1 is held.
        // 0.5 s later the cooldown is still running, and at 0.54 s the second shot fires.
        Engine.Run(0.5f);
        Assert.Equal(1, Count("Bullet"));
        Engine.Run(0.04f);
        Assert.Equal(2, Count("Bullet"));
    }

    [Fact]
    public void Player_Shooting_chooses_the_prefab_and_cooldown_by_weaponStatus()
    {
        Player_Shooting shooting = Shooter();
        Input.SetButton("Fire1", true);
        float[] cooldowns = { 0.11f, 0.51f, 1.01f, 0.11f, 0.51f, 1.01f };
        for (int status = 1; status <= 6; status++)
        {
            shooting.weaponStatus = status;
            // Clearing OtsechkaTimer lets each status fire in its own frame; the timer then holds
            // that status's cooldown.
            shooting.OtsechkaTimer = 0;
            Engine.Frame();
            Assert.Equal(cooldowns[status - 1], shooting.OtsechkaTimer);
            // Statuses 1 to 3 fire Bullet and 4 to 6 fire Laser with the same three cooldowns.
            // Counts add up, so status 5 expects 3 bullets and 2 lasers.
            Assert.Equal(status < 4 ? status : 3, Count("Bullet"));
            Assert.Equal(status < 4 ? 0 : status - 3, Count("Laser"));
        }
    }

    [Fact]
    public void weapon_1_SideWeapon_and_myCannon_fire_on_their_own_timers()
    {
        GameObject sub = Make("Sub");
        sub.AddComponent<Animator>();
        GameObject left = Make("Left", parent: sub);
        GameObject right = Make("Right", parent: sub);
        right.transform.position = new Vector3(0, -1, 0);
        weapon_1 gun = Make("Gun", parent: sub).AddComponent<weapon_1>();
        (gun.bulletPrefab, gun.bPysics, gun.shootPoint, gun.reloadTimer_1) = (Engine.Prefab("Bullet"), Engine.Prefab("Bubbles"), left.transform, 0.25f);
        SideWeapon side = sub.AddComponent<SideWeapon>();
        (side.bulletPrefab1, side.bulletPrefab2, side.shootPoint1, side.shootPoint2, side.reloadTimer_1) = (Engine.Prefab("Up"), Engine.Prefab("Down"), left.transform, right.transform, 0.45f);
        myCannon cannon = sub.AddComponent<myCannon>();
        (cannon.bulletPrefab, cannon.shootPoint1, cannon.shootPoint2, cannon.reloadTimer_1) = (Engine.Prefab("Rocket"), left.transform, right.transform, 0.95f);
        // Each gun fires at once and then after every reload. weapon_1 fires at 0, 0.25, 0.5 and
        // 0.75 s for 4 bullets, and SideWeapon at 0, 0.45 and 0.9 s for 3 of each. myCannon fires
        // from both points at 0 and 0.95 s: 4 rockets, 2 of them at the right point's y of -1.
        Engine.Run(1);
        Assert.Equal(4, Count("Bullet"));
        Assert.Equal(4, Count("Bubbles"));
        Assert.True(sub.GetComponent<Animator>().GetBool("Attack"));
        Assert.Equal(3, Count("Up"));
        Assert.Equal(3, Count("Down"));
        Assert.Equal(-1, Engine.sceneObjects.First(o => o.name == "Down(Clone)").transform.position.y);
        Assert.Equal(2, Engine.sceneObjects.Count(o => o.name == "Rocket(Clone)" && o.transform.position.y == -1));
        Assert.Equal(4, Count("Rocket"));
    }

    [Fact]
    public void Jalo_Reloader_shows_the_jalo_for_shooting_seconds_each_load_seconds()
    {
        GameObject jalo = Make("Jalo");
        jalo.SetActive(false);
        Jalo_Reloader reloader = Make("Reloader").AddComponent<Jalo_Reloader>();
        (reloader.jalo, reloader.reload, reloader.shooting) = (jalo, 0.5f, 0.3f);
        // The jalo is hidden until past 0.5 s and shown until 0.8 s. It is then hidden again until
        // some time between 1.76 s and 1.86 s.
        Engine.Run(0.46f);
        Assert.False(jalo.activeSelf);
        Engine.Run(0.1f);
        Assert.True(jalo.activeSelf);
        Engine.Run(0.2f);
        Assert.True(jalo.activeSelf);
        Engine.Run(0.1f);
        Assert.False(jalo.activeSelf);
        Engine.Run(0.9f);
        Assert.False(jalo.activeSelf);
        Engine.Run(0.1f);
        Assert.True(jalo.activeSelf);
    }

    [Fact]
    public void Weapon_Up_counts_the_pickups_and_shows_the_one_object_of_each_group_that_matches()
    {
        GameObject sub = Make("Sub", "Player");
        sub.AddComponent<Player_Health_3>();
        Weapon_Up upgrades = sub.AddComponent<Weapon_Up>();
        Dictionary<string, GameObject> shown = new Dictionary<string, GameObject>();
        // Every GameObject field gets its own inactive object named after the field, so the active
        // ones can be read back by name.
        foreach (FieldInfo field in typeof(Weapon_Up).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            shown[field.Name] = Make(field.Name);
            shown[field.Name].SetActive(false);
            field.SetValue(upgrades, shown[field.Name]);
        }
        Engine.Frame();
        // The pickups are two Weapon_Plus, one S_Weapon_Plus, two Roket_Plus and four Orb_Plus,
        // while Coin shows nothing. Each group expects exactly its matching object to be shown.
        foreach (string tag in new[] { "Weapon_Plus", "Weapon_Plus", "S_Weapon_Plus", "Roket_Plus", "Roket_Plus", "Orb_Plus", "Orb_Plus", "Orb_Plus", "Orb_Plus", "Coin" })
        {
            Hit(sub, tag);
        }
        Engine.Frame();
        Assert.Equal(new[] { "weapon_1X3", "side_Weapon", "cannon_2", "orb4" }, shown.Keys.Where(k => shown[k].activeSelf));
    }

    [Fact]
    public void Energy_sets_health_and_maxHealth_and_healt_equal_to_healt_2_holds_them()
    {
        GameObject sub = Make("Sub", "Player");
        Player_Health_3 health = sub.AddComponent<Player_Health_3>();
        Weapon_Up upgrades = sub.AddComponent<Weapon_Up>();
        Engine.Frame();
        Hit(sub, "Energy");
        Assert.Equal(8, health.health);
        Assert.Equal(8, health.maxHealth);

        // Lowered health stays at 3 over a frame. After healt is set equal to healt_2, the next
        // frame restores it to 8.
        health.health = 3;
        Engine.Frame();
        Assert.Equal(3, health.health);
        upgrades.healt = upgrades.healt_2;
        Engine.Frame();
        Assert.Equal(8, health.health);
    }
}
