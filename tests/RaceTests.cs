/*
 * The constructor builds a small race: a GameController, two checkpoints, three route points, a
 * finish trigger at the origin, a player, one bot, a following camera, the UI, and a sound player
 * with "win" and "loose" clips. xUnit makes a new instance for every test, so each test starts
 * from this same fresh scene. Tests move ships only by teleporting and then running one frame, so
 * only the trigger at the destination fires. The outcome is read from gc.playerLap, gc.win and
 * gc.loose, ccp, the UI mode and the name of the clip played.
 */
using UnityEngine;
using Xunit;

//гонка: подготовка, круги игрока и бота, итог и возврат в трассу
public class RaceTests : SceneTest
{
    private readonly GameController gc;
    private readonly ShipPlayer player;
    private readonly ShipAI bot;
    private readonly Transform[] checkPoints;
    private readonly Transform[] navPoints;
    private readonly SmoothFollow follow;
    private readonly UserInterface ui;
    private readonly SoundPlayer sound;

    public RaceTests()
    {
        gc = new GameObject("GameController").AddComponent<GameController>();
        // Checkpoints at (100,0,0) and (100,0,100), tagged CheckPoint.
        checkPoints = Points("CheckPoint", new Vector3(100, 0, 0), new Vector3(100, 0, 100));
        // Route points carry no tag and are plain radius-2 triggers, far enough apart that
        // reaching one never touches another.
        navPoints = Points("Untagged", new Vector3(200, 0, 0), new Vector3(200, 0, 200), new Vector3(0, 0, 200));
        // The controller is given only the parents, and it is expected to collect their children
        // in order into its static CheckPoints and NavPoints.
        gc.checkPoints = checkPoints[0].parent;
        gc.navPoints = navPoints[0].parent;
        // A radius-2 trigger at the origin, so CrossFinish reaches it by moving to Vector3.zero.
        Body("Finish", Vector3.zero, 2, true).AddComponent<Finish>().gc = gc;
        // The player starts at z = -100 and the bot at z = -50, both clear of every trigger.
        player = Ship<ShipPlayer>(new Vector3(0, 0, -100));
        bot = Ship<ShipAI>(new Vector3(0, 0, -50));
        gc.playerTform = player.transform;
        gc.botTforms = new[] { bot.transform };
        GameObject cam = new GameObject("Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        follow = cam.AddComponent<SmoothFollow>();
        ui = new GameObject("UI").AddComponent<UserInterface>();
        sound = new GameObject("Sound").AddComponent<SoundPlayer>();
        // The order is win, then loose, and the tests identify the played clip by its name.
        sound.clips = new[] { new AudioClip { name = "win" }, new AudioClip { name = "loose" } };
    }

    //дочерние точки-триггеры одного родителя
    static Transform[] Points(string tag, params Vector3[] positions)
    {
        // The parent is named after the tag plus "s", and each child gets the tag plus its index.
        Transform parent = new GameObject(tag + "s").transform;
        Transform[] points = new Transform[positions.Length];
        for (int i = 0; i < positions.Length; i++)
        {
            points[i] = Body(tag + " " + i, positions[i], 2, true, tag).transform;
            // The parent is set after the position, and the parent setter keeps world position, so
            // each point stays where it was placed.
            points[i].parent = parent;
        }
        return points;
    }

    //корабль переносится в точку и проходит кадр
    static void MoveTo(Component ship, Vector3 position)
    {
        ship.transform.position = position;
        EngineLoop.Frame();
    }

    //въезд в финиш и возврат на прежнее место
    static void CrossFinish(Component ship)
    {
        // Going back to the start spot in a second frame takes the ship out of the trigger, so a
        // later CrossFinish is a fresh entry.
        Vector3 from = ship.transform.position;
        MoveTo(ship, Vector3.zero);
        MoveTo(ship, from);
    }

    //старт игрока и проход всех чекпоинтов по порядку
    void PlayerLap()
    {
        CrossFinish(player);
        MoveTo(player, checkPoints[0].position);
        MoveTo(player, checkPoints[1].position);
    }

    [Fact]
    public void SetUpTakesTheChildrenInOrderAndGivesTheCameraThePlayer()
    {
        EngineLoop.Frame();
        Assert.Equal(navPoints, GameController.NavPoints);
        Assert.Equal(checkPoints, GameController.CheckPoints);
        // Lap -1 means the player has not yet crossed the start.
        Assert.Equal(-1, gc.playerLap);
        // The camera had no target, so setup is expected to give it the player.
        Assert.Same(player.transform, follow.Target);
    }

    [Fact]
    public void CameraTargetSetInTheSceneIsKept()
    {
        follow.Target = bot.transform;
        EngineLoop.Frame();
        Assert.Same(bot.transform, follow.Target);
    }

    [Fact]
    public void PlayerPassingTheCheckpointsInOrderWinsAtLapOne()
    {
        // The first crossing starts lap 0, and both checkpoints follow in order.
        PlayerLap();
        Assert.Equal(0, gc.playerLap);
        CrossFinish(player);
        // The second crossing completes lap 1, which is enough to win in this setup.
        Assert.Equal(1, gc.playerLap);
        Assert.True(gc.win);
        Assert.Equal(InterfaceMode.Win, ui.Mode);
        Assert.Equal("win", sound.audio.clip.name);
    }

    [Fact]
    public void CheckpointOutOfOrderAndFinishBeforeTheRouteCountNothing()
    {
        CrossFinish(player);
        MoveTo(player, checkPoints[1].position);
        // Checkpoint 1 hit first is ignored: ccp stays 0 until checkpoint 0 is passed.
        Assert.Equal(0, player.ccp);
        MoveTo(player, checkPoints[0].position);
        Assert.Equal(1, player.ccp);
        CrossFinish(player);
        // With only one of two checkpoints passed, crossing the finish does not complete the lap.
        Assert.Equal(0, gc.playerLap);
        Assert.Equal(InterfaceMode.Game, ui.Mode);
    }

    [Fact]
    public void BotThatFinishedFirstMakesThePlayerLose()
    {
        CrossFinish(bot);
        // Two crossings take the bot from lap -1 through 0 to 1, so it has finished before the
        // player's lap ends.
        CrossFinish(bot);
        PlayerLap();
        CrossFinish(player);
        Assert.True(gc.loose);
        Assert.Equal(InterfaceMode.Loose, ui.Mode);
        Assert.Equal("loose", sound.audio.clip.name);
    }

    //боты стартуют с круга -1, и круг засчитывается, лишь пока номер точки маршрута меньше 2
    [Fact]
    public void BotCrossingAwayFromTheStartGainsNoLap()
    {
        CrossFinish(bot);
        // After its first crossing the bot is on lap 0. With cnp forced to 2, the second crossing
        // is ignored, so the bot never reaches lap 1 and the player still wins.
        bot.cnp = 2;
        CrossFinish(bot);
        PlayerLap();
        CrossFinish(player);
        Assert.Equal(InterfaceMode.Win, ui.Mode);
    }

    [Fact]
    public void ShipInTheCanalIsPutBackStopped()
    {
        Vector3 canal = new Vector3(0, 0, 400);
        // The canal is a radius-2 trigger at (0,0,400), far from every other trigger.
        Body("Canal", canal, 2, true).AddComponent<CheckOut>();
        MoveTo(player, checkPoints[0].position);
        MoveTo(player, checkPoints[1].position);
        player.rigidbody.velocity = new Vector3(5, 0, 0);
        MoveTo(player, canal);
        // The player is put back on the last checkpoint it passed, (100,0,100), and its velocity
        // of 5 is cleared.
        Assert.Equal(checkPoints[1].position, player.transform.position);
        Assert.Equal(Vector3.zero, player.rigidbody.velocity);

        // 10 units from route point 0, which is expected to make point 1 the bot's current target.
        MoveTo(bot, navPoints[0].position + new Vector3(10, 0, 0));
        MoveTo(bot, canal);
        // The bot returns to its previous route point, (200,0,0), facing the current one,
        // (200,0,200), which is straight along +z.
        Assert.Equal(navPoints[0].position, bot.transform.position);
        Assert.Equal(Vector3.forward, bot.transform.forward);
        Assert.Equal(Vector3.zero, bot.rigidbody.velocity);
    }
}
