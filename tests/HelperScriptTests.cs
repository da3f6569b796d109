/*
 * Each test builds only the helper objects it checks, advances the stub engine with
 * EngineLoop.Frame or Frames at a fixed 0.02 s a frame, and then reads back names, component
 * presence, transforms or material offsets. Expected values are derived from that step: 50 frames
 * are one second of rotation, and a lifetime is counted in frames. The Spline helper supplies the
 * start, target and optional prefab that the three curve tests reshape. Near compares vectors with
 * a tolerance, because rotation and curve maths leave float drift.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

//имена точек в редакторе, время жизни, вращение, вода, кривая и случайный выбор
public class HelperScriptTests : SceneTest
{
    /// <summary>
    /// The tolerance is a distance of 0.001 rather than ==, and the failure message prints both
    /// vectors through Vector3.ToString.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " != " + actual);
    }

    [Fact]
    public void EditorNumbersNewPointsOnly()
    {
        // The counts are static and read before any point is made, so the expected names are
        // relative to their current values and not fixed numbers.
        int checkPoints = CheckPoint.count, navPoints = NavPoint.count;
        GameObject checkPoint = new GameObject("CheckPoint");
        checkPoint.AddComponent<CheckPoint>();
        // A name that already ends in a number is expected to stay as it is, while only the
        // unnumbered points take count + 1.
        GameObject numbered = new GameObject("CheckPoint 7");
        numbered.AddComponent<CheckPoint>();
        GameObject navPoint = new GameObject("NavPoint");
        navPoint.AddComponent<NavPoint>();
        // One frame lets the components' start-up code run, and the names are checked only after
        // it.
        EngineLoop.Frame();
        Assert.Equal("CheckPoint " + (checkPoints + 1), checkPoint.name);
        Assert.Equal("CheckPoint 7", numbered.name);
        Assert.Equal("NavPoint " + (navPoints + 1), navPoint.name);
    }

    [Fact]
    public void BuildRemovesThePointComponentsAndKeepsThePoints()
    {
        // With isEditor false, each point component is expected to remove itself during the first
        // frame, while its GameObject stays alive.
        Application.isEditor = false;
        CheckPoint checkPoint = new GameObject("CheckPoint").AddComponent<CheckPoint>();
        NavPoint navPoint = new GameObject("NavPoint").AddComponent<NavPoint>();
        EngineLoop.Frame();
        Assert.Null(checkPoint.gameObject.GetComponent<CheckPoint>());
        Assert.Null(navPoint.gameObject.GetComponent<NavPoint>());
        Assert.True(checkPoint.gameObject && navPoint.gameObject);
    }

    [Fact]
    public void ObjectIsDestroyedOnceItsLifetimeHasPassed()
    {
        GameObject spark = new GameObject("Spark");
        // At 0.02 s a frame, five frames (about 0.10 s) must leave the spark alive and eight
        // (about 0.16 s) must have destroyed it, so removal may lag the lifetime by a few frames.
        spark.AddComponent<LifetimeDestroyer>().LifeTime = 0.1f;
        EngineLoop.Frames(5);
        Assert.True(spark);
        EngineLoop.Frames(3);
        Assert.False(spark);
    }

    //вокруг RotatePoint, вокруг центра границ отрисовщика или вокруг своей позиции
    [Fact]
    public void RotatorsTurnBySpeedDegreesASecond()
    {
        RotateAroundScript around = new GameObject("Around").AddComponent<RotateAroundScript>();
        around.transform.position = new Vector3(1, 0, 0);
        around.RotatePoint = new GameObject("Pivot").transform;
        around.Speed = 90;
        RotatorScript flag = new GameObject("Flag").AddComponent<RotatorScript>();
        // The bounds centre (1,0,0) is set directly on the stub Renderer, and BoundsCenterMode is
        // expected to make it the pivot in place of the flag's own position at the origin.
        flag.gameObject.AddComponent<Renderer>().bounds = new Bounds(new Vector3(1, 0, 0), Vector3.one);
        flag.BoundsCenterMode = true;
        flag.Speed = 90;
        RotatorScript own = new GameObject("Own").AddComponent<RotatorScript>();
        own.transform.position = new Vector3(5, 0, 5);
        own.Speed = 90;
        // 50 frames make one second, so each rotator has turned 90°. (1,0,0) about the origin goes
        // to (0,0,-1). The flag at the origin, turning about (1,0,0), goes to (1,0,1). The
        // own-position rotator stays at (5,0,5) and only gains 90° of yaw.
        EngineLoop.Frames(50);
        Near(new Vector3(0, 0, -1), around.transform.position);
        Near(new Vector3(1, 0, 1), flag.transform.position);
        Near(new Vector3(5, 0, 5), own.transform.position);
        Assert.Equal(90, own.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void WaterOffsetMovesEachPhysicsStep()
    {
        WaterSimpleScript water = new GameObject("Water").AddComponent<WaterSimpleScript>();
        water.gameObject.AddComponent<Renderer>();
        water.offestValue = new Vector2(0.1f, 0.2f);
        // Three frames give exactly 0.3 and 0.6, so the offset value is added whole on each
        // physics step and is not scaled by the 0.02 s step.
        EngineLoop.Frames(3);
        Assert.Equal(0.3f, water.renderer.material.mainTextureOffset.x, 4);
        Assert.Equal(0.6f, water.renderer.material.mainTextureOffset.y, 4);
    }

    /// <summary>
    /// Start (10,0,0) and target (10,0,20) are 20 apart along z. The sphere may be null when no
    /// preview is needed.
    /// </summary>
    static SplineMove Spline(GameObject sphere)
    {
        SplineMove spline = new GameObject("Spline").AddComponent<SplineMove>();
        spline.start = new GameObject("Start").transform;
        spline.start.position = new Vector3(10, 0, 0);
        spline.target = new GameObject("Target").transform;
        spline.target.position = new Vector3(10, 0, 20);
        spline.spherePrefab = sphere;
        return spline;
    }

    //контрольная точка над серединой отрезка от старта до цели, на половине его длины
    [Fact]
    public void CurveRisesAboveTheMiddleOfStartToTargetAndFollowsTheTarget()
    {
        SplineMove spline = Spline(null);
        EngineLoop.Frame();
        // The midpoint is (10,0,10) and the length is 20, so b rises by 10 to (10,10,10).
        // GetPoint(0) and GetPoint(1) must be the two end points.
        Near(new Vector3(10, 10, 10), spline.curve.b);
        Near(spline.start.position, spline.curve.GetPoint(0));
        Near(spline.target.position, spline.curve.GetPoint(1));
        // One frame after the target moves to z = 40, the curve must be rebuilt: the midpoint is
        // (10,0,20), the length is 40, and b is at (10,20,20).
        spline.target.position = new Vector3(10, 0, 40);
        EngineLoop.Frame();
        Near(new Vector3(10, 20, 20), spline.curve.b);
    }

    [Fact]
    public void PreviewSpheresLieAlongTheCurveWhenShownAndAwayWhenHidden()
    {
        GameObject sphere = new GameObject("Sphere");
        sphere.tag = "Sphere";
        SplineMove spline = Spline(sphere);
        spline.SpheresCount = 4;
        EngineLoop.Frame();
        spline.ShowPreview();
        spline.target.position = new Vector3(10, 0, 30);
        EngineLoop.Frame();
        // Skip(1) drops the prefab, which has the same tag and was created first. The test relies
        // on the four spawned spheres following it in creation order.
        GameObject[] spheres = GameObject.FindGameObjectsWithTag("Sphere").Skip(1).ToArray();
        Assert.Equal(4, spheres.Length);
        for (int i = 0; i < 4; i++)
        {
            // Sphere i is expected at GetPoint(i/4), that is at 0, 0.25, 0.5 and 0.75, so no
            // sphere sits on the target itself.
            Near(spline.curve.GetPoint(i / 4f), spheres[i].transform.position);
        }
        spline.HidePreview();
        // Hiding takes effect at once, without a frame, and parks the spheres far off without
        // destroying them.
        Near(new Vector3(-9999, -9999, -9999), spheres[3].transform.position);
        //цель стоит на месте: сферы все равно ложатся на кривую при показе
        spline.ShowPreview();
        EngineLoop.Frame();
        Near(spline.curve.GetPoint(3 / 4f), spheres[3].transform.position);
    }

    [Fact]
    public void LevelFiveAndUpShowsFortySpheres()
    {
        // With the loaded level at 5 and displayPreview set before the first frame, one frame must
        // yield 41 tagged objects: the prefab plus forty spheres.
        Application.loadedLevel = 5;
        GameObject sphere = new GameObject("Sphere");
        sphere.tag = "Sphere";
        Spline(sphere).displayPreview = true;
        EngineLoop.Frame();
        Assert.Equal(41, GameObject.FindGameObjectsWithTag("Sphere").Length);
    }

    //каждый элемент может выпасть, включая последний
    [Fact]
    public void RandomPicksComeFromTheItems()
    {
        int[] items = { 1, 2, 3 };
        List<int> list = new List<int>(items);
        // Missing any one of three items in 200 draws is vanishingly unlikely. Distinct followed
        // by OrderBy turns the draws into the sorted set {1, 2, 3} that is compared.
        Assert.Equal(items, Enumerable.Range(0, 200).Select(_ => items.Rnd()).Distinct().OrderBy(i => i));
        Assert.Equal(items, Enumerable.Range(0, 200).Select(_ => list.Rnd()).Distinct().OrderBy(i => i));
        RandomFactory factory = new RandomFactory { Objects = new[] { new GameObject("A"), new GameObject("B") } };
        // Get is by index: 1 returns the second object, while -1 and 2 (one past the end) give
        // null instead of throwing.
        Assert.Same(factory.Objects[1], factory.Get(1));
        Assert.Null(factory.Get(-1));
        Assert.Null(factory.Get(2));
        Assert.Contains(factory.GetRandom(), factory.Objects);
    }
}
