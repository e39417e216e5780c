/*
 * Checks how the camera scroller, both player controllers, the start marker and two object movers
 * change positions, velocities and rotation. Each test sets fields, axis input or contacts, then
 * advances simulated time.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The camera's scroll and the player's and objects' movement.
/// </summary>
public class MovementTests : SceneTest
{
    /// <summary>
    /// Compares each component to three decimal places, because values built over many physics
    /// steps carry float rounding that exact equality would reject.
    /// </summary>
    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    [Fact]
    public void cam_Mover_moves_along_its_own_Y_each_physics_step_until_StopCam_meets_CamStop()
    {
        GameObject camera = Make("Main Camera");
        // A -90° roll turns the camera's own Y onto world +X. At 0.1 per step, reaching 5 after
        // one second means fifty steps.
        camera.transform.rotation = Quaternion.Euler(0, 0, -90);
        cam_Mover mover = camera.AddComponent<cam_Mover>();
        mover.speed = 0.1f;
        GameObject edge = Make("Edge", parent: camera);
        edge.AddComponent<StopCam>();
        Engine.Run(1);
        AssertNear(new Vector3(5, 0, 0), camera.transform.position);

        // A Wall contact doesn't stop the camera: ten more steps take x from 5 to 6. Of the tags
        // tried, only CamStop freezes it.
        Hit(edge, "Wall");
        Engine.Run(0.2f);
        AssertNear(new Vector3(6, 0, 0), camera.transform.position);
        Hit(edge, "CamStop");
        Engine.Run(1);
        AssertNear(new Vector3(6, 0, 0), camera.transform.position);
    }

    [Fact]
    public void Player_controller_drives_x_velocity_from_Horizontal_and_rolls_by_tilt()
    {
        GameObject sub = Make("Submarina_3", "Player");
        Rigidbody body = sub.AddComponent<Rigidbody>();
        body.velocity = new Vector3(0, -2, 3);
        sub.AddComponent<Player_controller>().tilt = 5;
        Input.SetAxis("Horizontal", 1);
        Engine.Run(1);
        AssertNear(new Vector3(4, -2, 3), body.velocity);
        AssertNear(new Vector3(4, -2, 3), sub.transform.position);
        // The roll of 20 is tilt 5 times x velocity 4. Up vectors are compared instead of
        // quaternions, because q and -q are the same rotation yet differ in every component.
        Quaternion roll = Quaternion.Euler(0, 180, 20);
        AssertNear(roll * new Vector3(0, 1, 0), sub.transform.rotation * new Vector3(0, 1, 0));
    }

    [Fact]
    public void PlayerController2D_drives_the_body_from_both_axes()
    {
        GameObject sub = Make("Sub");
        Rigidbody2D body = sub.AddComponent<Rigidbody2D>();
        sub.AddComponent<PlayerController2D>();
        Input.SetAxis("Horizontal", -1);
        Input.SetAxis("Vertical", 0.5f);
        Engine.Run(1);
        // Both axes are scaled by 4: -1 gives -4 and 0.5 gives 2.
        AssertNear(new Vector3(-4, 2, 0), body.velocity);
        AssertNear(new Vector3(-4, 2, 0), sub.transform.position);
    }

    [Fact]
    public void StartLevel_puts_Submarina_3_on_its_marker()
    {
        GameObject sub = Make("Submarina_3", "Player");
        GameObject marker = Make("Start");
        marker.transform.position = new Vector3(3, 4, 0);
        marker.AddComponent<StartLevel>();
        Engine.Frame();
        AssertNear(new Vector3(3, 4, 0), sub.transform.position);
    }

    [Fact]
    public void PingPongMotion_and_move_Direction_move_their_objects()
    {
        GameObject mine = Make("Mine");
        mine.transform.position = new Vector3(1, 0, 0);
        PingPongMotion motion = mine.AddComponent<PingPongMotion>();
        motion.MoveAxes = new Vector3(0, 1, 0);
        motion.Distance = 2;
        GameObject fish = Make("Fish");
        fish.transform.rotation = Quaternion.Euler(0, 0, 90);
        fish.AddComponent<move_Direction>().speed = 0.5f;
        Engine.Run(0.2f);
        AssertNear(new Vector3(0, 5, 0), fish.transform.position);
        // At 2 s the mine sits at offset 2 along MoveAxes, and at 3 s it is back at 1. The offset
        // rises to Distance and returns at one unit per second.
        Engine.Run(1.8f);
        AssertNear(new Vector3(1, 2, 0), mine.transform.position);
        Engine.Run(1);
        AssertNear(new Vector3(1, 1, 0), mine.transform.position);
    }
}
