/*
 * Checks the virus scripts: damage by contact tag, death flags, blood, timed removal, seeded bonus
 * drops and KillZone removal. It also covers the helpers that wake viruses, spawn offspring, fire
 * shots and toggle objects. The health scripts share rules but not field names. So a single
 * builder adds a script by Type and fills its fields through reflection, skipping names the script
 * lacks.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The viruses' damage and death, waking and attacks. The health scripts share
/// their rules under different field and trigger names, so their Inspector values are set by name.
/// </summary>
public class VirusTests : SceneTest
{
    /// <summary>
    /// Builds an Enemy-tagged virus with an Animator and adds the given script through AddComponent
    /// made generic for that Type. It sets health and every listed field, then runs one frame so
    /// the script starts with them set.
    /// </summary>
    static MonoBehaviour Virus(Type type, int health, string healthField)
    {
        GameObject virus = Make("Virus", "Enemy");
        virus.AddComponent<Animator>();
        MonoBehaviour script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(virus, null);
        Set(script, healthField, health);
        // The damage values 1 to 4 are distinct, so each health drop identifies the tag that
        // caused it. time_to_Die 0.5 is the removal delay that the death checks bracket.
        foreach ((string field, object value) in new (string, object)[] { ("gunDamage", 1), ("gunDamage2", 2), ("rokDamage", 3), ("orbDam", 4), ("bloodSpawn", virus.transform), ("spawnPoint", virus.transform), ("virusBlood", Engine.Prefab("Blood")), ("sound_Die", Engine.Prefab("Blood")), ("bonusH", Engine.Prefab("Bonus")), ("time_to_Die", 0.5f) })
        {
            Set(script, field, value);
        }
        Engine.Frame();
        return script;
    }

    static void Set(MonoBehaviour script, string field, object value)
    {
        // The null-conditional turns a missing field into a no-op, which lets one field list serve
        // scripts with different names.
        script.GetType().GetField(field)?.SetValue(script, value);
    }

    static int Health(MonoBehaviour script, string healthField)
    {
        return (int)script.GetType().GetField(healthField).GetValue(script);
    }

    [Theory]
    [InlineData(typeof(V9_Health), "virushealth", "Virus_")]
    [InlineData(typeof(Virus_1_Health), "virushealth", "Virus_")]
    [InlineData(typeof(V10_Health), "virushealth", "Virus_")]
    [InlineData(typeof(V_Cannon_1), "virushealth", "Virus_")]
    [InlineData(typeof(Virus_3_Health), "v3health", "V3_")]
    [InlineData(typeof(V14_Health), "v14_Health", "V14_")]
    public void A_virus_takes_damage_by_tag_dies_with_blood_or_sound_and_is_removed_after_time_to_Die(Type type, string healthField, string trigger)
    {
        MonoBehaviour virus = Virus(type, 10, healthField);
        Animator animator = virus.GetComponent<Animator>();
        // Starting from 10, Gun takes health to 9, Gun2 to 7 and Roket to 4, while Coin leaves it
        // at 4.
        foreach ((string tag, int left) in new[] { ("Gun", 9), ("Gun2", 7), ("Roket", 4), ("Coin", 4) })
        {
            Hit(virus.gameObject, tag);
            Assert.Equal(left, Health(virus, healthField));
        }
        Assert.True(animator.GetBool(trigger + "Hit"));
        Assert.False(animator.GetBool(trigger + "Die"));
        // Orb's 4 takes the last 4, reaching exactly 0. That raises the Die flag and spawns the
        // single blood; the later Gun hit must not bleed again.
        Hit(virus.gameObject, "Orb");
        Assert.Equal(0, Health(virus, healthField));
        Assert.True(animator.GetBool(trigger + "Die"));
        Assert.Equal(1, Count("Blood"));
        Hit(virus.gameObject, "Gun");
        Assert.Equal(1, Count("Blood"));
        // The checks at 0.46 s and 0.52 s bracket time_to_Die 0.5.
        Engine.Run(0.46f);
        Assert.True(Alive(virus.gameObject));
        Engine.Run(0.06f);
        Assert.False(Alive(virus.gameObject));
    }

    [Theory]
    [InlineData(typeof(V9_Health))]
    [InlineData(typeof(Virus_1_Health))]
    [InlineData(typeof(V10_Health))]
    [InlineData(typeof(V_Cannon_1))]
    [InlineData(typeof(Virus_3_Health))]
    public void A_bonus_drops_only_when_the_death_roll_is_5(Type type)
    {
        string healthField = type == typeof(Virus_3_Health) ? "v3health" : "virushealth";
        // With health 1 the first Gun hit kills; the second hit checks that a dead virus drops no
        // second bonus. A drop is expected after seed 11 and none after seed 0.
        UnityEngine.Random.InitState(11);
        GameObject virus = Virus(type, 1, healthField).gameObject;
        Hit(virus, "Gun");
        Hit(virus, "Gun");
        Assert.Equal(1, Count("Bonus"));
        UnityEngine.Random.InitState(0);
        Hit(Virus(type, 1, healthField).gameObject, "Gun");
        Assert.Equal(1, Count("Bonus"));
    }

    [Theory]
    [InlineData(typeof(V9_Health), "virushealth")]
    [InlineData(typeof(Virus_1_Health), "virushealth")]
    [InlineData(typeof(V10_Health), "virushealth")]
    [InlineData(typeof(V_Cannon_1), "virushealth")]
    [InlineData(typeof(Virus_3_Health), "v3health")]
    [InlineData(typeof(V14_Health), "v14_Health")]
    [InlineData(typeof(V16_Health), "v16_H")]
    [InlineData(typeof(V7_Health), "V7H")]
    public void KillZone_removes_a_virus_at_once_with_no_blood(Type type, string healthField)
    {
        MonoBehaviour virus = Virus(type, 10, healthField);
        // KillZone removes the virus within one frame, with health still at 10, and spawns no
        // blood.
        Hit(virus.gameObject, "KillZone");
        Engine.Frame();
        Assert.False(Alive(virus.gameObject));
        Assert.Equal(0, Count("Blood"));
    }

    [Fact]
    public void V14_death_spawns_nine_V15_once()
    {
        V14_Health v14 = (V14_Health)Virus(typeof(V14_Health), 1, "v14_Health");
        V15_Birth birth = Make("Birth", parent: v14.gameObject).AddComponent<V15_Birth>();
        // All nine spawn points are the child's own transform, since only the number of clones is
        // checked.
        birth.v15 = Engine.Prefab("V15");
        (birth.sp1, birth.sp2, birth.sp3, birth.sp4, birth.sp5, birth.sp6, birth.sp7, birth.sp8, birth.sp9) = (birth.transform, birth.transform, birth.transform, birth.transform, birth.transform, birth.transform, birth.transform, birth.transform, birth.transform);
        Engine.Run(0.1f);
        Assert.Equal(0, Count("V15"));
        Hit(v14.gameObject, "Gun");
        Engine.Run(0.1f);
        // The Gun hit kills the one-health V14 and nine V15 appear; a further 0.1 s adds none.
        Assert.Equal(9, Count("V15"));
        Engine.Run(0.1f);
        Assert.Equal(9, Count("V15"));
    }

    [Fact]
    public void V16_takes_damage_by_tag_and_V16_Damage_bleeds_once_on_death()
    {
        // V16 names its damage fields differently, so the builder's list skipped them and they are
        // set directly here.
        V16_Health v16 = (V16_Health)Virus(typeof(V16_Health), 5, "v16_H");
        (v16.gunDam, v16.gunDam2, v16.rokdam, v16.orbDam) = (1, 2, 3, 4);
        V16_Damage damage = Make("Wound", parent: v16.gameObject).AddComponent<V16_Damage>();
        damage.v16_Blood = Engine.Prefab("Blood");
        Hit(v16.gameObject, "Gun");
        Hit(v16.gameObject, "Gun2");
        Engine.Run(0.1f);
        // Starting from 5, Gun takes 1 and Gun2 takes 2, leaving 2: the hit flag is on and there
        // is still no blood.
        Assert.Equal(2, v16.v16_H);
        Assert.True(v16.GetComponent<Animator>().GetBool("Virus_Hit"));
        Assert.Equal(0, Count("Blood"));
        // Roket's 3 drives health to -1. Within half a second Virus_Die is set and V16_Damage
        // bleeds once.
        Hit(v16.gameObject, "Roket");
        Engine.Run(0.5f);
        Assert.True(v16.GetComponent<Animator>().GetBool("Virus_Die"));
        Assert.Equal(1, Count("Blood"));
    }

    [Theory]
    [InlineData(typeof(V9_Health), typeof(V9_Area_Ex), "V9_Dam")]
    [InlineData(typeof(Virus_1_Health), typeof(V1_Area_Ex), "V1_Dam")]
    public void Touching_the_player_the_area_kills_its_virus(Type health, Type area, string damField)
    {
        MonoBehaviour virus = Virus(health, 10, "virushealth");
        GameObject zone = Make("Area", parent: virus.gameObject);
        MonoBehaviour script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(area).Invoke(zone, null);
        // Each area script names this field differently; the prefab set here is what appears as
        // Burst.
        Set(script, damField, Engine.Prefab("Burst"));
        Engine.Frame();
        // The Enemy contact is ignored; only the Player contact zeroes the parent's health, spawns
        // one Burst and removes the zone.
        Hit(zone, "Enemy");
        Hit(zone, "Player");
        Engine.Frame();
        Assert.Equal(0, Health(virus, "virushealth"));
        Assert.Equal(1, Count("Burst"));
        Assert.False(Alive(zone));
        // Virus_Die is checked after a later Bullet_Kill contact on the zeroed virus.
        Hit(virus.gameObject, "Bullet_Kill");
        Assert.True(virus.GetComponent<Animator>().GetBool("Virus_Die"));
    }

    [Fact]
    public void TriggerActive_and_Trigger_Active_V4_wake_their_virus_on_Bullet_Kill()
    {
        GameObject virus = Make("Virus");
        Animator animator = virus.AddComponent<Animator>();
        virus.AddComponent<TriggerActive>();
        GameObject other = Make("V4");
        Animator otherAnimator = other.AddComponent<Animator>();
        GameObject trigger = Make("Trigger", parent: other);
        trigger.AddComponent<Trigger_Active_V4>();
        Engine.Frame();
        // Gun contacts do nothing: no Virus_Act is set, and the V4 trigger still exists.
        Hit(virus, "Gun");
        Hit(trigger, "Gun");
        Engine.Frame();
        Assert.False(animator.GetBool("Virus_Act") || otherAnimator.GetBool("Virus_Act") || !Alive(trigger));
        // On Bullet_Kill, TriggerActive flags its own animator, while Trigger_Active_V4 flags its
        // parent's animator and removes itself.
        Hit(virus, "Bullet_Kill");
        Hit(trigger, "Bullet_Kill");
        Engine.Frame();
        Assert.True(animator.GetBool("Virus_Act") && otherAnimator.GetBool("Virus_Act"));
        Assert.False(Alive(trigger));
    }

    [Fact]
    public void V9_Trig_Act_wakes_on_Bullet_Kill_and_walks_awake_seconds_later()
    {
        GameObject virus = Make("Virus");
        Animator animator = virus.AddComponent<Animator>();
        GameObject trigger = Make("Trigger", parent: virus);
        trigger.AddComponent<V9_Trig_Act>().awake = 0.5f;
        Engine.Frame();
        Hit(trigger, "Bullet_Kill");
        // Virus_Act is set inside the contact call. Virus_Walk follows only after awake 0.5 s,
        // bracketed by the checks at 0.46 s and 0.52 s.
        Assert.True(animator.GetBool("Virus_Act"));
        Engine.Run(0.46f);
        Assert.False(animator.GetBool("Virus_Walk"));
        Engine.Run(0.06f);
        Assert.True(animator.GetBool("Virus_Walk"));
    }

    [Fact]
    public void TriggerActive_V_Cannon_shows_act_while_the_player_is_inside()
    {
        GameObject act = Make("Cannon");
        act.SetActive(false);
        GameObject area = Make("Area");
        area.AddComponent<TriggerActive_V_Cannon>().act = act;
        // Only Player contacts count: Stay shows act, Exit hides it, and Enemy Stay or Exit
        // changes nothing.
        Hit(area, "Enemy", "OnTriggerStay");
        Assert.False(act.activeSelf);
        Hit(area, "Player", "OnTriggerStay");
        Assert.True(act.activeSelf);
        Hit(area, "Enemy", "OnTriggerExit");
        Assert.True(act.activeSelf);
        Hit(area, "Player", "OnTriggerExit");
        Assert.False(act.activeSelf);
    }

    [Fact]
    public void V12_Shooting_plays_Muzzle_then_fires_V12_Bullet()
    {
        GameObject virus = Make("V12");
        Animator animator = virus.AddComponent<Animator>();
        V12_Shooting shooting = Make("Mouth", parent: virus).AddComponent<V12_Shooting>();
        GameObject bullet = Engine.Prefab("V12_Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<V12_Bullet>();
        (shooting.V12_Bullet, shooting.time_toshoot, shooting.time_beetven_shoot) = (bullet, 0.1f, 0.2f);
        // With time_toshoot 0.1, Muzzle is set between 0.06 s and 0.12 s. The bullet follows
        // time_beetven_shoot 0.2 later, between 0.26 s and 0.32 s.
        Engine.Run(0.06f);
        Assert.False(animator.GetBool("Muzzle"));
        Engine.Run(0.06f);
        Assert.True(animator.GetBool("Muzzle"));
        Engine.Run(0.14f);
        Assert.Equal(0, Count("V12_Bullet"));
        Engine.Run(0.06f);
        Assert.Equal(1, Count("V12_Bullet"));
        // After the shot, time_toshoot reads about 3, checked to one decimal place.
        Assert.Equal(3, shooting.time_toshoot, 1);
    }

    [Fact]
    public void Lazer_Off_mutes_layer_2_once_V7H_is_at_or_below_0()
    {
        V7_Health v7 = (V7_Health)Virus(typeof(V7_Health), 2, "V7H");
        Animator animator = v7.GetComponent<Animator>();
        animator.SetLayerWeight(2, 1);
        Make("Laser", parent: v7.gameObject).AddComponent<Lazer_Off>();
        // Two Gun hits of 1 take V7H from 2 to 0. Layer 2 keeps weight 1 after the first hit and
        // is muted once V7H reaches 0.
        Hit(v7.gameObject, "Gun");
        Engine.Frame();
        Assert.Equal(1, animator.GetLayerWeight(2));
        Hit(v7.gameObject, "Gun");
        Engine.Frame();
        Assert.Equal(0, v7.V7H);
        Assert.Equal(0, animator.GetLayerWeight(2));
    }
}
