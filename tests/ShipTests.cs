/*
 * A single ShipPlayer is driven through the stub Input: axes in the editor, tilt and touches when
 * isEditor is false. The tests check the steering value, the velocity it produces, the hull's
 * roll, buoyancy and the wheel animation. Each test sets only the tuning fields it measures, steps
 * frames of 0.02 s, and reads speed in the ship's own axes through ForwardSpeed. SceneTest.Ship
 * turns gravity off, so only the buoyancy test switches it back on.
 */
using UnityEngine;
using Xunit;

//управление игрока, физика корабля и штурвал
public class ShipTests : SceneTest
{
    [Fact]
    public void EditorAxesGiveThrustAndSteer()
    {
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = -0.5f;
        EngineLoop.Frames(10);
        // In the editor the steer takes the Horizontal axis value exactly.
        Assert.Equal(-0.5f, ship.steer);
        Assert.True(ForwardSpeed(ship) > 0);
    }

    //на устройстве руль от наклона с мертвой зоной 0.1, ход и тормоз от касаний нижних углов экрана
    [Fact]
    public void DeviceTiltSteersAndTouchesInTheBottomCornersGiveThrustOrBrake()
    {
        Application.isEditor = false;
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        ship.accelTexture = new Texture2D(1, 1);
        ship.brakeTexture = new Texture2D(1, 1);
        // A tilt of 0.05 is inside the 0.1 dead zone, so steer must stay 0.
        Input.acceleration = new Vector3(0.05f, 0, 0);
        // (790, 10) on the stub's 800-wide screen is the bottom-right corner, which gives thrust.
        Input.touches = new[] { new Touch { position = new Vector2(Screen.width - 10, 10) } };
        EngineLoop.Frames(10);
        Assert.Equal(0, ship.steer);
        Assert.True(ForwardSpeed(ship) > 0);
        // Both control textures are drawn on a device, whichever corner is touched.
        Assert.Contains(ship.accelTexture, GUI.drawn);
        Assert.Contains(ship.brakeTexture, GUI.drawn);

        Input.acceleration = new Vector3(-0.3f, 0, 0);
        Input.touches = new[] { new Touch { position = new Vector2(10, 10) } };
        // Touching the bottom-left corner brakes, and 40 frames are enough to reverse the forward
        // speed.
        EngineLoop.Frames(40);
        // -0.3 passes through unchanged, so the dead zone zeroes small tilts but does not rescale
        // larger ones.
        Assert.Equal(-0.3f, ship.steer);
        Assert.True(ForwardSpeed(ship) < 0);
    }

    [Fact]
    public void ThrustStopsAtMaxSpeedFrictionSlowsAndTheTrailFollowsSpeed()
    {
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        ship.accel = 1000;
        ship.minSpeedToTrailing = 5;
        ship.waterTrail = new GameObject("Trail").AddComponent<ParticleEmitter>();
        Input.axes["Vertical"] = 1;
        EngineLoop.Frames(3);
        Assert.False(ship.waterTrail.emit);
        EngineLoop.Frames(200);
        // After 203 frames the huge accel has pushed the speed to the cap, which the range puts at
        // about 10.
        Assert.InRange(ForwardSpeed(ship), 9.5f, 10.5f);
        // At that speed, above minSpeedToTrailing 5, the trail is emitting.
        Assert.True(ship.waterTrail.emit);
        Input.axes["Vertical"] = 0;
        EngineLoop.Frames(150);
        // 150 frames without thrust let friction slow the ship below 5 without stopping it
        // outright.
        Assert.InRange(ForwardSpeed(ship), 0.1f, 5);
    }

    //задним ходом руль поворачивает в обратную сторону
    [Theory]
    [InlineData(1)]
    [InlineData(-1)]
    public void SteeringTurnsTheShipReversedWhenGoingBackwards(float thrust)
    {
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        Input.axes["Vertical"] = thrust;
        Input.axes["Horizontal"] = 1;
        EngineLoop.Frames(100);
        // LerpAngle(0, y, 1) turns the 0–360 euler angle into a signed angle, so 350 becomes -10.
        float yaw = Mathf.LerpAngle(0, ship.transform.eulerAngles.y, 1);
        // Right steer must give more than 5° of positive yaw going forward and more than 5° of
        // negative yaw in reverse.
        Assert.True(yaw * thrust > 5);
    }

    //боковое сопротивление гасит лишь боковую скорость в осях корабля
    [Fact]
    public void SideDragActsOnTheSidewaysSpeedOnly()
    {
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        ship.waterFriction = 0;
        ship.dragMult = 1;
        // Yaw 90 points the ship's forward along +x, so the 10 along x is forward speed and the 3
        // along z is sideways speed.
        ship.transform.rotation = Quaternion.Euler(0, 90, 0);
        ship.rigidbody.velocity = new Vector3(10, 0, 3);
        EngineLoop.Frame();
        Assert.Equal(10, ship.rigidbody.velocity.x, 3);
        // One frame must cut only the sideways part, from 3 down to between 2.5 and 2.99, while
        // forward stays at 10.
        Assert.InRange(ship.rigidbody.velocity.z, 2.5f, 2.99f);
    }

    [Fact]
    public void HullRollsWithThrustAndSteerAndTheShipLevelsOut()
    {
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        // mobility 0 stops the steering from turning the ship, so yaw has to stay at 45.
        ship.mobility = 0;
        ship.backRoll = 10;
        ship.sidewayRoll = 20;
        ship.transform.rotation = Quaternion.Euler(20, 45, 0);
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
        EngineLoop.Frames(100);
        Vector3 hull = ship.shipMeshTform.localEulerAngles;
        // Hull x between 350 and 352 is a pitch of -10 to -8°, the same size as backRoll 10 but
        // negative; z between 341 and 344 is -19 to -16°, approaching sidewayRoll 20.
        Assert.InRange(hull.x, 350, 352);
        Assert.InRange(hull.z, 341, 344);
        // The 20° of pitch the ship started with must have levelled out to under 3°.
        Assert.InRange(ship.transform.eulerAngles.x, 0, 3);
        Assert.Equal(45, ship.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void ShipBelowTheWaterIsLiftedAroundItsCentreOfMass()
    {
        ShipPlayer ship = Ship<ShipPlayer>(new Vector3(0, -1, 0));
        ship.rigidbody.useGravity = true;
        // At y = -1 the ship sits below the water line, with gravity switched back on.
        ship.draft = 0.5f;
        ship.centerOfMass = new GameObject("Centre").transform;
        ship.centerOfMass.parent = ship.transform;
        // Because the ship is not rotated, this local offset is also the centre's offset in the
        // ship's frame.
        ship.centerOfMass.localPosition = new Vector3(0, -1, 0);
        EngineLoop.Frames(5);
        // Within five frames buoyancy must outweigh gravity and give an upward velocity.
        Assert.True(ship.rigidbody.velocity.y > 0);
        // The rigidbody's centre of mass is expected to be set from the child's local offset,
        // (0,-1,0).
        Assert.Equal(new Vector3(0, -1, 0), ship.rigidbody.centerOfMass);
    }

    //штурвал ставит клип поворота на |steer| его длины и замораживает его
    [Fact]
    public void WheelPosesTheClipOfTheSteerSide()
    {
        ShipPlayer ship = Ship<ShipPlayer>(Vector3.zero);
        GameObject wheel = new GameObject("Wheel");
        Animation anim = wheel.AddComponent<Animation>();
        WheelWithHand hand = wheel.AddComponent<WheelWithHand>();
        // The wheel reads the steer of this ship.
        hand.cp = ship;
        hand.left = new AnimationClip { name = "left", length = 2 };
        hand.right = new AnimationClip { name = "right", length = 2 };
        Input.axes["Horizontal"] = 0.5f;
        EngineLoop.Frames(2);
        Assert.True(anim.IsPlaying("right"));
        // Steer 0.5 times the 2 s clip puts the right clip at 1 s, and speed 0 freezes it there.
        Assert.Equal(1, anim["right"].time);
        Assert.Equal(0, anim["right"].speed);
        Input.axes["Horizontal"] = -0.25f;
        EngineLoop.Frames(2);
        Assert.True(anim.IsPlaying("left"));
        // Steer -0.25 selects the left clip, posed at 0.25 × 2 = 0.5 s.
        Assert.Equal(0.5f, anim["left"].time);
    }
}
