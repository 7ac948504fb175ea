// The start: does the Unity engine's part for the scripts. It builds their scene in code (the art is
// a blank placeholder) and plays it one frame per line of standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The scene the scripts expect, played one frame per input line: "x y scroll", then any of
/// left, right, show, hide.
/// </summary>
public class HippoScene
{
    // Each frame lasts 0.02 s, as at 50 fps.
    const float frameTime = 0.02f;

    public readonly GameObject hippos;
    public readonly HippoIsShowing shown;
    int frame;

    public HippoScene()
    {
        // The engine's scene is shared, so a new game starts from an empty one.
        Scene.objects.Clear();

        hippos = new GameObject("Hippos");
        MoveAndScale moveAndScale = hippos.AddComponent<MoveAndScale>();
        moveAndScale.scaleSpeed = 5f;
        moveAndScale.damping = 5f;
        moveAndScale.minScale = 1f;
        moveAndScale.maxScale = 10f;
        for (int i = 1; i <= 17; i++)
        {
            // The inspector would assign the seventeen variants; here their fields are set by name.
            GameObject variant = new GameObject("hippo" + i);
            variant.transform.SetParent(hippos.transform);
            typeof(MoveAndScale).GetField("hippo" + i).SetValue(moveAndScale, variant);
        }

        new GameObject("Spawner").AddComponent<InstantiateHippos>().hippoObject = new GameObject("Hippo");
        GameObject shownObject = new GameObject("Shown");
        shownObject.AddComponent<Renderer>();
        shown = shownObject.AddComponent<HippoIsShowing>();
    }

    /// <summary>
    /// Plays one frame from an input line and returns the line that reports it.
    /// </summary>
    public string Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Input.mousePosition = new Vector3(Number(words[0]), Number(words[1]), 0f);
        Input.scrollWheel = Number(words[2]);
        Input.mouseButtonsDown[0] = words.Contains("left");
        Input.mouseButtonsDown[1] = words.Contains("right");
        // As the editor's inspector would, before the frame.
        if (words.Contains("show"))
        {
            shown.isCurrentHippo = true;
        }
        if (words.Contains("hide"))
        {
            shown.isCurrentHippo = false;
        }

        Scene.RunFrame(frameTime);
        frame++;

        string showing = string.Join(" ", Enumerable.Range(0, hippos.transform.childCount)
            .Select(c => hippos.transform.GetChild(c).gameObject)
            .Where(child => child.activeSelf)
            .Select(child => child.name));
        return "frame " + frame + ": " + Describe(hippos) + " showing " + showing;
    }

    /// <summary>
    /// One line for each object that has no parent: its name, position, scale and whether it is shown,
    /// that is active and, if it has a renderer, drawn.
    /// </summary>
    public string Report()
    {
        StringBuilder report = new StringBuilder();
        foreach (GameObject gameObject in Scene.objects.Where(o => o.transform.parent == null))
        {
            Renderer renderer = gameObject.GetComponent<Renderer>();
            bool showing = gameObject.activeSelf && (renderer == null || renderer.enabled);
            report.AppendLine(gameObject.name + " " + Describe(gameObject) + (showing ? " shown" : " hidden"));
        }
        return report.ToString();
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static string Describe(GameObject gameObject)
    {
        Vector3 p = gameObject.transform.position;
        Vector3 s = gameObject.transform.localScale;
        return string.Format(CultureInfo.InvariantCulture, "position ({0:0.###}, {1:0.###}, {2:0.###}) scale ({3:0.###}, {4:0.###}, {5:0.###})",
            p.x, p.y, p.z, s.x, s.y, s.z);
    }

    static void Main()
    {
        HippoScene scene = new HippoScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(scene.Play(line));
        }
        Console.Write(scene.Report());
    }
}
