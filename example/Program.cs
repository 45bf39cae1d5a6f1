// The start: plays Unity's part. It builds one scene in code on the stand-ins, as a Unity scene
// holds it, runs its frames in real time and prints what the scene shows (Debug.Log goes to
// standard error).
//   playback [seconds] [--hold]   all six brains played from Resources/EEGdata.csv (the default)
//   markers [readings] [seconds]  brain-1 markers and the threshold markers of brains 2 to 6
//   puls                          pulsReader's start
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Valve.VR;

// Drops the --hold flag wherever it stands, so positional words keep their places: "playback
// --hold 5" gives the words playback and 5, and Seconds(1) reads 5.
string[] words = args.Where(a => a != "--hold").ToArray();
string mode = words.Length > 0 ? words[0] : "playback";
// Reads word i as seconds in the invariant culture and falls back to 3 when the word is absent; a
// word that is not a number throws FormatException.
double Seconds(int i) => words.Length > i ? double.Parse(words[i], CultureInfo.InvariantCulture) : 3;
List<GameObject> shown = Scene.objects;

if (mode == "playback")
{
    GameObject manager = Scene.Child(null, "SceneManager");
    manager.AddComponent<LoadEEGdata>();
    sceneManager player = manager.AddComponent<sceneManager>();
    foreach (GameObject target in Scene.Brains(manager.transform))
        target.AddComponent<RotateBehaviour>();
    exitGame exit = Scene.Child(null, "ExitButton").AddComponent<exitGame>();
    // Set once before the run, so with --hold the right hand holds PlayAndStop through every
    // frame.
    SteamVR_Actions.default_PlayAndStop.SetState(SteamVR_Input_Sources.RightHand, args.Contains("--hold"));
    PlayerLoop.Run(Seconds(1));
    exit.doExitGame();
    Console.WriteLine("sceneManager.current_point " + player.current_point);
}
else if (mode == "markers")
{
    string readings = words.Length > 1 ? words[1] : System.IO.Path.Combine(AppContext.BaseDirectory, "readings.csv");
    GameObject data = Scene.Child(null, "EEGdata");
    data.AddComponent<LoadEEGdata>();
    data.AddComponent<GetDataBrain1>();
    // Only the hierarchies themselves are needed here, so the returned Targets are dropped.
    Scene.Brains(null);
    // A fresh list replaces the default of every object made, so only brain 1, its markers, the
    // threshold markers and their spheres are printed.
    shown = new List<GameObject>();
    GameObject brain = GameObject.Find("Target1/bakeBrain1");
    // Scene.Brains gives bakeBrain1 no renderer; this one is what the markers are given as their
    // brain and what gets printed.
    brain.AddComponent<MeshRenderer>();
    foreach (string name in Scene.sensor_names)
    {
        colormapper marker = GameObject.Find("bakeBrain1/" + name).AddComponent<colormapper>();
        marker.brain = brain;
        marker.braintexture = (Texture)Resources.Load("braintrxtures/" + name);
        shown.Add(marker.gameObject);
    }
    shown.Add(brain);

    // Adds a T to the electrode of brain n, sets its series field named electrode plus A through
    // Scene.Fill, and lists the marker and its sphere (upper-case name plus S) for printing; an
    // electrode name missing from the scene makes Find return null and AddComponent throw.
    void Mark<T>(int n, string electrode, double[] values) where T : MonoBehaviour, new()
    {
        GameObject marker = GameObject.Find("bakeBrain" + n + "/" + electrode);
        Scene.Fill(marker.AddComponent<T>(), electrode, values);
        shown.Add(marker);
        shown.Add(GameObject.Find("bakeBrain" + n + "/" + electrode.ToUpper() + "S"));
    }
    // Each non-blank line is an electrode name followed by its values, so "P1,10,9.99" gives the
    // P1 marker of each of brains 2 to 6 the series [10, 9.99].
    foreach (string line in File.ReadLines(readings).Where(l => l.Trim() != ""))
    {
        string[] cells = line.Split(',');
        double[] values = cells.Skip(1).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        Mark<colormapper2>(2, cells[0], values);
        Mark<colormapper3>(3, cells[0], values);
        Mark<colormapper4>(4, cells[0], values);
        Mark<colormapper5>(5, cells[0], values);
        Mark<colormapper6>(6, cells[0], values);
    }
    PlayerLoop.Run(Seconds(2));
}
else if (mode == "puls")
{
    pulsReader puls = Scene.Child(null, "pulsReader").AddComponent<pulsReader>();
    puls.fp1 = Scene.Child(null, "fp1");
    puls.fp1.AddComponent<MeshRenderer>();
    puls.braincover = Scene.Child(null, "braincover");
    puls.braincover.AddComponent<MeshRenderer>();
    puls.electrodName = Scene.Child(null, "electrodName").AddComponent<Text>();
    puls.electrodName.text = "Fp1";
    puls.maintexture = (Texture)Resources.Load("braintrxtures/Fp1");
    // One 1/90 s frame runs Start and a single Update.
    PlayerLoop.Frame(1 / 90f);
}
else
{
    Console.Error.WriteLine("usage: playback [seconds] [--hold] | markers [readings] [seconds] | puls");
    // Exit code 2 for an unknown mode; a mode that runs ends with 0.
    return 2;
}

foreach (GameObject go in shown)
{
    string path = Scene.Path(go.transform);
    string line = path;
    Renderer renderer = go.GetComponent<Renderer>();
    if (renderer != null)
    {
        // A colour that was never set reads as all zeros from the stub material.
        Color c = renderer.material.GetColor("_Color");
        line += FormattableString.Invariant($" _Color RGBA({c.r:F3}, {c.g:F3}, {c.b:F3}, {c.a:F3})");
        if (renderer.material.mainTexture != null)
            line += " texture " + renderer.material.mainTexture.name;
    }
    if (go.GetComponent<RotateBehaviour>() != null)
    {
        Vector3 e = go.transform.eulerAngles;
        line += FormattableString.Invariant($" rotation ({e.x:F2}, {e.y:F2}, {e.z:F2})");
    }
    Text label = go.GetComponent<Text>();
    if (label != null)
        line += " text \"" + label.text + "\"";
    // Objects with no renderer, rotation or label add nothing to the path and are not printed.
    if (line != path)
        Console.WriteLine(line);
}
return 0;
