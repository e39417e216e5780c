/*
 * Checks the effect scripts by building each one in a small scene, running frames or sending hits,
 * and then counting the objects it spawns or the trigger it sets.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The effects.
/// </summary>
public class EffectTests : SceneTest
{
    [Fact]
    public void InstansPart_spawns_its_two_parts_once_and_removes_itself()
    {
        GameObject spawner = Make("Spawner");
        InstansPart parts = spawner.AddComponent<InstansPart>();
        (parts.part1, parts.part2, parts.spawnPoint) = (Engine.Prefab("Smoke"), Engine.Prefab("Bubbles"), spawner.transform);
        // 0.1 s is five frames, so counts of one each show that the parts are spawned only once.
        Engine.Run(0.1f);
        Assert.Equal((1, 1), (Count("Smoke"), Count("Bubbles")));
        Assert.False(Alive(spawner));
    }

    [Fact]
    public void OrbParticl_and_SparksSpawn_spawn_their_effect_on_their_tags()
    {
        GameObject orb = Make("Orb");
        orb.AddComponent<OrbParticl>().blood = Engine.Prefab("Blood");
        GameObject shield = Make("Shield");
        shield.AddComponent<SparksSpawn>().spsrksPrefab = Engine.Prefab("Sparks");
        foreach (string tag in new[] { "Enemy", "Damage", "Player", "Gun" })
        {
            Hit(orb, tag);
            Hit(shield, tag);
        }
        // Every tag reaches both objects, so two of each means each script spawns on exactly two
        // of the four tags.
        Assert.Equal((2, 2), (Count("Blood"), Count("Sparks")));
    }

    [Fact]
    public void Start_Image_sets_the_StartLevel_trigger()
    {
        GameObject canvas = Make("Canvas");
        Animator animator = canvas.AddComponent<Animator>();
        Make("Image", parent: canvas).AddComponent<Start_Image>();
        Engine.Frame();
        Assert.True(animator.GetBool("StartLevel"));
    }
}
