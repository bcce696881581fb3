/*
 * Checks each vehicle script by driving the stub engine by hand: a test builds an object, adds the
 * script, runs 0.02 s frames with chosen keys through Frames, then reads yaw, signed lean or
 * position back from the transform. Components from earlier tests stay registered with the engine
 * and are stepped along with new ones. The constructor's zero-length frame releases every key, so
 * a test's first keyed frame counts as a fresh press.
 */
using UnityEngine;
using Xunit;

// The engine's state is shared, as in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    // Each test starts from no key held.
    public JobTests() => Engine.Step(0);

    private static void Frames(int count, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++)
            Engine.Step(0.02f, keys);
    }

    /// <summary>
    /// eulerAngles.z reads in [0, 360); this maps it to (-180, 180], so 330 gives -30 and 30 stays
    /// 30.
    /// </summary>
    private static float Lean(GameObject obj)
    {
        float z = obj.transform.eulerAngles.z;
        return z > 180 ? z - 360 : z;
    }

    [Fact]
    public void Turn_ArrowsYawAndBothCancel()
    {
        var car = new GameObject();
        car.AddComponent<Turn>();
        Frames(50, KeyCode.RightArrow);
        Assert.Equal(10, car.transform.eulerAngles.y, 0.01);
        // Holding both arrows for another second leaves yaw at 10, so their turns cancel.
        Frames(50, KeyCode.RightArrow, KeyCode.LeftArrow);
        Assert.Equal(10, car.transform.eulerAngles.y, 0.01);
    }

    [Fact]
    public void Tilt_LeansToTheLimitAndEasesBack()
    {
        var car = new GameObject();
        car.AddComponent<Tilt>();
        Frames(100, KeyCode.LeftArrow);
        float held = Lean(car);
        Assert.InRange(held, 30f, 30.61f);
        // One frame with no key must ease the lean back by at least 0.1 degrees but by less than a
        // tenth of it.
        Frames(1);
        Assert.InRange(Lean(car), held * 0.9f, held - 0.1f);
        Frames(150, KeyCode.RightArrow);
        Assert.InRange(Lean(car), -30.61f, -30f);
    }

    [Fact]
    public void TurnTilt_YawsAndLeansTogether()
    {
        var car = new GameObject();
        car.AddComponent<TurnTilt>();
        Frames(25, KeyCode.RightArrow);
        // Half a second gives 5 degrees, the same 10 a second as Turn, while the lean reaches -15.
        Assert.Equal(5, car.transform.eulerAngles.y, 0.01);
        Assert.Equal(-15, Lean(car), 0.01);
    }

    [Fact]
    public void Run_PushesAlongItsFacingWhileUpIsHeld()
    {
        var car = new GameObject();
        car.AddComponent<Rigidbody>();
        car.AddComponent<Run>();
        // Yaw 90 points forward along +x, so all movement should be on x and none on z.
        car.transform.eulerAngles = new Vector3(0, 90, 0);
        Frames(50, KeyCode.UpArrow);
        // With the keys released the speed stays constant, so two frames must move exactly twice
        // as far as one.
        Frames(1);
        float x = car.transform.position.x;
        Frames(1);
        float step = car.transform.position.x - x;
        Assert.True(step > 0);
        Frames(1);
        Assert.Equal(2 * step, car.transform.position.x - x, 1e-4);
        Assert.Equal(0, car.transform.position.z, 1e-3);
        // Another second of Up at twice the frame rate adds the same speed again.
        for (int i = 0; i < 100; i++)
            Engine.Step(0.01f, KeyCode.UpArrow);
        Frames(1);
        x = car.transform.position.x;
        Frames(1);
        Assert.Equal(2 * step, car.transform.position.x - x, 1e-3);
    }

    [Fact]
    public void PushPlayer_PushesOnceAPressAlongWorldForward()
    {
        var car = new GameObject();
        car.AddComponent<Rigidbody>();
        car.AddComponent<PushPlayer>();
        // The object is turned to face +x, yet the push is expected on z: it ignores the facing.
        car.transform.eulerAngles = new Vector3(0, 90, 0);
        Frames(30, KeyCode.UpArrow);
        // One push of force 1 gives 0.02 units a second, so 30 frames move 30 * 0.0004.
        Assert.Equal(0.012, car.transform.position.z, 1e-5);
        Assert.Equal(0, car.transform.position.x, 1e-6);
        // A keyless frame comes first, so the next Up counts as a new press; two pushes give a
        // speed of 0.04, hence 0.0008 per frame.
        Frames(1);
        float z = car.transform.position.z;
        Frames(1, KeyCode.UpArrow);
        Assert.Equal(0.0008, car.transform.position.z - z, 1e-5);
    }

    [Fact]
    public void Follow_KeepsBehindAndTurnsPartWayToTheTarget()
    {
        var car = new GameObject();
        car.transform.position = new Vector3(1, 0, 0);
        car.transform.eulerAngles = new Vector3(0, 90, 0);
        var follow = new GameObject().AddComponent<Follow>();
        follow.objTarget = car;
        follow.v3Pos = new Vector3(0, 2, -5);
        Engine.Step(0.5f);
        Vector3 position = follow.transform.position;
        // The offset (0, 2, -5) turned by the target's yaw of 90 becomes (-5, 2, 0); adding (1, 0,
        // 0) gives (-4, 2, 0).
        Assert.Equal(-4, position.x, 1e-4);
        Assert.Equal(2, position.y, 1e-4);
        Assert.Equal(0, position.z, 1e-4);
        // After 0.5 s the camera has turned halfway, 45 of the target's 90 degrees.
        Assert.Equal(45, follow.transform.eulerAngles.y, 0.01);
    }
}
