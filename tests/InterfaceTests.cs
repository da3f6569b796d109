/*
 * Camera, overlay, HUD and pickup components are driven through the stub engine, and the results
 * are read back from transforms, materials and GUI.drawn. GUI.drawn is the record of what was
 * drawn, and the asserts treat it as holding only the latest frame's draws. Each test steps enough
 * frames for the behaviour to settle. It then compares positions within a tolerance, or the exact
 * drawn items and their order. UserInterface.Instance links the collector to the UI: the pickup
 * count and the win mode appear on the UI object without being passed to it.
 */
using UnityEngine;
using Xunit;

//камера, интерфейс, затемнение, миникарта и сбор предметов
public class InterfaceTests : SceneTest
{
    [Fact]
    public void CameraKeepsBehindAndAboveItsTargetAndLooksAtIt()
    {
        Transform target = new GameObject("Target").transform;
        target.position = new Vector3(20, 0, 0);
        // Yaw 90 points the target along +x, so "behind" is -x.
        target.rotation = Quaternion.Euler(0, 90, 0);
        SmoothFollow follow = new GameObject("Camera").AddComponent<SmoothFollow>();
        follow.Target = target;
        EngineLoop.Frames(300);
        // The expected (10,5,0) is 10 units behind the target at (20,0,0) and 5 above it. 300
        // frames (6 s) give the smoothing time to settle within 0.01.
        Assert.True(Vector3.Distance(new Vector3(10, 5, 0), follow.transform.position) < 0.01f);
        // The camera's forward must match the unit direction to the target, so it is looking
        // straight at it.
        Assert.True(Vector3.Distance((target.position - follow.transform.position).normalized, follow.transform.forward) < 0.001f);
    }

    [Fact]
    public void InterfaceDrawsItsTextAndTheScreenOfItsMode()
    {
        UserInterface ui = new GameObject("UI").AddComponent<UserInterface>();
        ui.winTexture = new Texture2D(1, 1);
        ui.looseTexture = new Texture2D(1, 1);
        EngineLoop.Frame();
        // Instance is expected to point at this interface once its first frame has run.
        Assert.Same(ui, UserInterface.Instance);
        // The win texture must not be drawn before Mode is changed, so the starting mode is not
        // Win.
        Assert.DoesNotContain(ui.winTexture, GUI.drawn);
        ui.LeftUpText = "1/3";
        ui.Mode = InterfaceMode.Win;
        EngineLoop.Frame();
        // The exact list means Win mode draws the corner text first, then the win texture, and
        // nothing else.
        Assert.Equal(new object[] { "1/3", ui.winTexture }, GUI.drawn);
        ui.Mode = InterfaceMode.Loose;
        EngineLoop.Frame();
        Assert.Contains(ui.looseTexture, GUI.drawn);
    }

    //черный экран светлеет за две секунды и после трех не рисуется
    [Fact]
    public void FadeInClearsTheBlackOverlay()
    {
        new GameObject("Fade").AddComponent<FadeIn>();
        EngineLoop.Frames(10);
        // The first drawn item is taken as the overlay. Its alpha is read back from the pixel, so
        // the fade has to rewrite the texture's pixels rather than tint the draw.
        Texture2D overlay = (Texture2D)GUI.drawn[0];
        // 10 frames are 0.2 s, part way through the fade.
        Assert.InRange(overlay.GetPixel(0, 0).a, 0.1f, 0.9f);
        // 105 frames in all are 2.1 s, past the two-second fade, so the pixel must be fully
        // transparent.
        EngineLoop.Frames(95);
        Assert.Equal(0, overlay.GetPixel(0, 0).a);
        // 155 frames are 3.1 s, past three seconds, after which nothing is drawn at all.
        EngineLoop.Frames(50);
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void MiniMapShowsItsTextureAndTheArrowFollowsItsTarget()
    {
        MiniMap map = new GameObject("Map").AddComponent<MiniMap>();
        map.gameObject.AddComponent<Renderer>();
        // The texture is assigned after AddComponent but before the first frame, and that frame is
        // expected to copy it into the map's renderer material.
        map.texture = new Texture2D(1, 1);
        MiniMapArrow arrow = new GameObject("Arrow").AddComponent<MiniMapArrow>();
        arrow.transform.position = new Vector3(0, 50, 0);
        Renderer picture = new GameObject("Picture").AddComponent<Renderer>();
        // The picture Renderer sits on a child, so the arrow must find it below its own object,
        // which has no Renderer.
        picture.transform.parent = arrow.transform;
        arrow.texture = new Texture2D(1, 1);
        arrow.target = new GameObject("Ship").transform;
        arrow.target.position = new Vector3(3, 1, 4);
        arrow.target.rotation = Quaternion.Euler(0, 30, 0);
        EngineLoop.Frame();
        Assert.Same(map.texture, map.renderer.material.mainTexture);
        Assert.Same(arrow.texture, picture.material.mainTexture);
        // The arrow takes the target's x and z but keeps its own height of 50 rather than the
        // target's y of 1.
        Assert.Equal(new Vector3(3, 50, 4), arrow.transform.position);
        // Only yaw is copied: the target's 30° shows up as the arrow's y angle, checked to 3
        // decimal places.
        Assert.Equal(30, arrow.transform.eulerAngles.y, 3);
    }

    //каждый собранный предмет взрывается, считается и исчезает; все собраны — победа
    [Fact]
    public void CollectingCountsTheTaggedObjectsAndWinsWhenAllAreTaken()
    {
        UserInterface ui = new GameObject("UI").AddComponent<UserInterface>();
        GameObject collector = Body("Collector", new Vector3(0, 0, -50), 1, false);
        collector.AddComponent<Rigidbody>().useGravity = false;
        Collectioner collectioner = collector.AddComponent<Collectioner>();
        collectioner.ObjectTag = "Coin";
        collectioner.ShowInfo = true;
        collectioner.Explosion = new GameObject("Explosion");
        collectioner.Explosion.tag = "Explosion";
        // The coins are solid spheres of radius 1, like the collector, and carry the tag that
        // ObjectTag selects.
        GameObject first = Body("Coin", new Vector3(10, 0, 0), 1, false, "Coin");
        Body("Coin", new Vector3(20, 0, 0), 1, false, "Coin");
        // Teleporting the collector onto the coin makes the two spheres overlap, so the next frame
        // registers the contact.
        collector.transform.position = first.transform.position;
        EngineLoop.Frame();
        // With ShowInfo set, the count reaches the UI as collected/total.
        Assert.Equal("1/2", ui.LeftUpText);
        Assert.False(first);
        Assert.Single(GameObject.FindGameObjectsWithTag("Coin"));
        // Index 0 is the tagged Explosion template; index 1 is the copy expected at the collected
        // coin's position, (10,0,0).
        Assert.Equal(new Vector3(10, 0, 0), GameObject.FindGameObjectsWithTag("Explosion")[1].transform.position);
        // The mode stays Game while a coin remains, and switches to Win only after the second
        // pickup.
        Assert.Equal(InterfaceMode.Game, ui.Mode);
        collector.transform.position = new Vector3(20, 0, 0);
        EngineLoop.Frame();
        Assert.Equal(InterfaceMode.Win, ui.Mode);
    }
}
