/*
 * The AI is tested without a GameController: the route is written straight into the static
 * GameController.NavPoints, which the bot reads. Ships come from SceneTest.Ship with gravity off.
 * Tests then step frames of 0.02 s and read steer, cnp, position and forward speed. Route advance,
 * stuck recovery and stop-zone braking are each pinned down by frame counts and speed ranges
 * traced from that step.
 */
using UnityEngine;
using Xunit;

//корабли под управлением ИИ
public class ShipAITests : SceneTest
{
    //точки маршрута, которые в игре собирает GameController
    static Transform[] Route(params Vector3[] positions)
    {
        // This overwrites the shared static array, so every test must call Route before the bot's
        // first frame.
        GameController.NavPoints = new Transform[positions.Length];
        for (int i = 0; i < positions.Length; i++)
        {
            GameController.NavPoints[i] = new GameObject("NavPoint").transform;
            GameController.NavPoints[i].position = positions[i];
        }
        return GameController.NavPoints;
    }

    [Fact]
    public void BotSailsAtFullThrustTowardItsPointAndWrapsAfterTheLast()
    {
        // The first point is 100 units out, about 5° to the right of the bot's +z heading, and the
        // bot is expected to settle on steer 0.5 within five frames.
        Transform[] route = Route(new Vector3(8.7156f, 0, 99.619f), new Vector3(100, 0, 0));
        ShipAI bot = Ship<ShipAI>(Vector3.zero);
        EngineLoop.Frames(5);
        Assert.Equal(0.5f, bot.steer, 2);
        Assert.True(ForwardSpeed(bot) > 0);
        // 20 units short of point 0 is close enough for the bot to move on to point 1.
        bot.transform.position = route[0].position + new Vector3(0, 0, -20);
        EngineLoop.Frames(2);
        Assert.Equal(1, bot.cnp);
        // Point 1 at (100,0,0) lies far off to the right of the bot's path, so steer is expected
        // at its full value of 1.
        Assert.Equal(1, bot.steer);
        bot.transform.position = route[1].position + new Vector3(-20, 0, 0);
        EngineLoop.Frame();
        // Reaching the last point wraps cnp back to 0.
        Assert.Equal(0, bot.cnp);
    }

    //бот без тяги у первой точки маршрута: он уже идет ко второй и стоит на месте
    static ShipAI StandingBot()
    {
        Route(new Vector3(0, 0, 50), new Vector3(0, 0, 150));
        // The bot sits 10 units from point 0, so it targets point 1 straight away. With accel 0 it
        // cannot move on its own.
        ShipAI bot = Ship<ShipAI>(new Vector3(10, 0, 50));
        bot.accel = 0;
        bot.stayTime = 0.5f;
        return bot;
    }

    [Fact]
    public void StuckBotIsPutBackOnItsPreviousPointFacingTheCurrent()
    {
        ShipAI bot = StandingBot();
        // 30 frames are 0.6 s, longer than stayTime 0.5, so the bot is reset onto point 0 and
        // turned toward point 1 along +z.
        EngineLoop.Frames(30);
        Assert.Equal(GameController.NavPoints[0].position, bot.transform.position);
        Assert.True(Vector3.Distance(Vector3.forward, bot.transform.forward) < 0.01f);
    }

    //таймер считает только один период медленного хода
    [Fact]
    public void SeparateSlowSpellsDoNotAddUp()
    {
        ShipAI bot = StandingBot();
        // 20 frames are 0.4 s of standing still, under stayTime.
        EngineLoop.Frames(20);
        // One frame at speed 5 counts as moving and is expected to restart the timer.
        bot.rigidbody.velocity = new Vector3(0, 0, 5);
        EngineLoop.Frame();
        bot.rigidbody.velocity = Vector3.zero;
        EngineLoop.Frames(20);
        // The second 0.4 s spell also stays under 0.5, so the bot must not have been reset.
        Assert.NotEqual(GameController.NavPoints[0].position, bot.transform.position);
    }

    //бот идет прямо на дальнюю точку со скоростью speed внутри большой зоны Stop
    ShipAI BotInStopZone(float speed)
    {
        Route(new Vector3(0, 0, 5000));
        // A radius-100 trigger at the origin, tagged Stop, surrounding the bot's starting spot.
        Body("Stop", Vector3.zero, 100, true, "Stop");
        ShipAI bot = Ship<ShipAI>(Vector3.zero);
        // With no water friction and a top speed of 100, only thrust or braking can change the
        // bot's speed.
        bot.waterFriction = 0;
        bot.maxSpeed = 100;
        bot.rigidbody.velocity = new Vector3(0, 0, speed);
        EngineLoop.Frame();
        return bot;
    }

    [Fact]
    public void BotEnteringTheStopZoneSlowerThanTenKeepsFullThrust()
    {
        ShipAI bot = BotInStopZone(8);
        EngineLoop.Frames(10);
        // Entering at 8, below 10, the bot keeps thrusting, so its speed rises past the starting
        // 8.
        Assert.True(ForwardSpeed(bot) > 8);
    }

    //торможение держится, пока скорость не упадет ниже 5, затем снова полный ход
    [Fact]
    public void BotEnteringTheStopZoneFasterThanTenBrakesUntilBelowFive()
    {
        ShipAI bot = BotInStopZone(12);
        EngineLoop.Frames(50);
        // After 51 frames the bot is still braking down through 9 to 11.
        Assert.InRange(ForwardSpeed(bot), 9, 11);
        EngineLoop.Frames(127);
        // After 178 frames braking has held below 10, and the speed sits between 4 and 5.
        Assert.InRange(ForwardSpeed(bot), 4, 5);
        EngineLoop.Frames(50);
        // 50 frames later thrust has resumed and brought the speed back above 5.
        Assert.True(ForwardSpeed(bot) > 5);
    }

    [Fact]
    public void BotLeavingTheStopZoneTakesFullThrustAgain()
    {
        ShipAI bot = BotInStopZone(12);
        // z = 500 is outside the radius-100 zone; the speed after one frame there is the baseline
        // for the check that follows.
        bot.transform.position = new Vector3(0, 0, 500);
        EngineLoop.Frame();
        float speed = ForwardSpeed(bot);
        EngineLoop.Frames(5);
        Assert.True(ForwardSpeed(bot) > speed);
    }
}
