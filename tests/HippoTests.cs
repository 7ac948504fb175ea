/*
 * Checks the scripts through HippoScene. Each test builds a fresh scene, which empties the shared
 * Scene.objects, then plays frame lines through Play. It reads back positions, scales, object
 * names, Report text or captured console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene is shared, so each test plays its own fresh scene, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the scripts, played through the start's scene and frame lines.
/// </summary>
public class HippoTests
{
    /// <summary>
    /// Assert.Equal on doubles rounds both values to this many decimal places, so float error such
    /// as 1.1f read as 1.10000002 still matches.
    /// </summary>
    const int precision = 4;

    static void AssertVector(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, precision);
        Assert.Equal(y, actual.y, precision);
        Assert.Equal(z, actual.z, precision);
    }

    /// <summary>
    /// Matches names exactly across every object made since the last HippoScene cleared the scene,
    /// so copies are found as the name plus "(Clone)".
    /// </summary>
    static GameObject[] Named(string name)
    {
        return Scene.objects.Where(o => o.name == name).ToArray();
    }

    [Fact]
    public void HippoFollowsTheMouse()
    {
        HippoScene scene = new HippoScene();
        scene.Play("460 360 0");
        // Traced through Camera.ScreenToWorldPoint: ((460 - 400) / 60, (360 - 300) / 60) gives (1,
        // 1).
        AssertVector(1f, 1f, 0f, scene.hippos.transform.position);
    }

    [Theory]
    [InlineData("-0.2", 1.1f)]
    [InlineData("0.1", 1f)]
    [InlineData("-100", 1.9f)]
    public void ScrollEasesTheScaleHeldToItsRange(string scroll, float scale)
    {
        HippoScene scene = new HippoScene();
        // Exactly one 0.02 s frame is played from scale 1 at the screen centre; z is expected to
        // stay 1 while x and y change.
        scene.Play("400 300 " + scroll);
        AssertVector(scale, scale, 1f, scene.hippos.transform.localScale);
    }

    [Fact]
    public void OnlyTheVariantOfTheScaleShows()
    {
        HippoScene scene = new HippoScene();
        Assert.EndsWith("showing hippo1", scene.Play("400 300 0"));
        // Scroll -1 from scale 1 lands exactly on the edge 1.5, which belongs to hippo2's band.
        Assert.EndsWith("scale (1.5, 1.5, 1) showing hippo2", scene.Play("400 300 -1"));
        string line = "";
        while (scene.hippos.transform.localScale.x < 9f)
        {
            line = scene.Play("400 300 -100");
        }
        Assert.EndsWith("showing hippo17", line);
    }

    [Fact]
    public void LeftClickStampsTheShownVariant()
    {
        HippoScene scene = new HippoScene();
        StringWriter console = new StringWriter();
        TextWriter standardOutput = Console.Out;
        // Debug.Log writes to Console, so swapping Console.Out captures the scripts' messages; the
        // finally puts it back even if Play throws.
        Console.SetOut(console);
        try
        {
            scene.Play("460 360 -0.2 left");
        }
        finally
        {
            Console.SetOut(standardOutput);
        }
        Assert.Equal("mouse pressed" + Environment.NewLine + "hippo1" + Environment.NewLine, console.ToString());
        // Instantiate gives the copy no parent and the original's local scale after this frame,
        // here 1.1, at the mouse point (1, 1, 0).
        GameObject copy = Assert.Single(Named("hippo1(Clone)"));
        Assert.Null(copy.transform.parent);
        AssertVector(1f, 1f, 0f, copy.transform.position);
        AssertVector(1.1f, 1.1f, 1f, copy.transform.localScale);
    }

    [Theory]
    [InlineData("right", -1f)]
    [InlineData("left right", 1f)]
    public void RightClickMirrorsTheStampUnlessLeftGoesDownToo(string buttons, float scaleX)
    {
        new HippoScene().Play("400 300 0 " + buttons);
        // Its x scale is expected to be -1 when right goes down alone and 1 when left goes down in
        // the same frame.
        AssertVector(scaleX, 1f, 1f, Assert.Single(Named("hippo1(Clone)")).transform.localScale);
    }

    [Fact]
    public void SpawnerMakesOneHippoAtTheStartAndMovesItNotThePrefab()
    {
        HippoScene scene = new HippoScene();
        scene.Play("400 300 0");
        scene.Play("400 300 0");
        // Two frames are played and a single clone must exist, so the spawn is expected once, not
        // once per frame.
        AssertVector(10f, 10f, 10f, Assert.Single(Named("Hippo(Clone)")).transform.position);
        AssertVector(0f, 0f, 0f, Assert.Single(Named("Hippo")).transform.position);
    }

    [Fact]
    public void ShownFollowsItsFlagAfterStartHidesIt()
    {
        HippoScene scene = new HippoScene();
        // RunFrame calls every Start before any Update, so after the first frame the object still
        // reports hidden though its flag is set; only the second frame shows it.
        scene.Play("400 300 0 show");
        Assert.Contains("Shown position (0, 0, 0) scale (1, 1, 1) hidden", scene.Report());
        scene.Play("400 300 0 show");
        Assert.Contains("Shown position (0, 0, 0) scale (1, 1, 1) shown", scene.Report());
        scene.Play("400 300 0 hide");
        Assert.Contains("Shown position (0, 0, 0) scale (1, 1, 1) hidden", scene.Report());
    }
}
