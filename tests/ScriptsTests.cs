/*
 * Runs the scripts through the stub player loop and checks the colours, textures, counters and
 * rotation they leave behind. Each test starts from an emptied scene, builds only the objects it
 * needs with GameObject, Scene.Brains and Scene.Fill, and calls PlayerLoop.Frame itself, so Start
 * runs in the first frame and Update in each frame. Expected colours come from rows of
 * Resources/EEGdata.csv or from the Bands table, which drives three theories for each of
 * colormapper2 to colormapper6.
 */
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Valve.VR;
using Xunit;

// The scripts keep static state (loaded data, the scene, the controller), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptsTests
{
    public ScriptsTests()
    {
        // xUnit makes a new instance for each test, so this clears the static scene and the quit
        // flag before every test.
        PlayerLoop.Clear();
    }

    static Color ColorOf(string path)
    {
        // Throws NullReferenceException when the path finds no object or the object has no
        // renderer.
        return GameObject.Find(path).GetComponent<Renderer>().material.GetColor("_Color");
    }

    static sceneManager Playback()
    {
        GameObject manager = new GameObject("SceneManager");
        // LoadEEGdata's Awake runs inside AddComponent, so the colour arrays are filled before
        // sceneManager is added.
        manager.AddComponent<LoadEEGdata>();
        sceneManager player = manager.AddComponent<sceneManager>();
        Scene.Brains(manager.transform);
        PlayerLoop.Frame(0.01f);
        // On a slow machine Start's own frame may already take a step.
        player.current_point = 0;
        return player;
    }

    [Fact]
    public void PlaybackColoursEachElectrodeAndSphereFromTheLoadedDataAndLoops()
    {
        sceneManager player = Playback();
        // Real time passes as well as the frame's 0.04 s; one step is expected, taking
        // current_point from 0 to 1.
        Thread.Sleep(40);
        PlayerLoop.Frame(0.04f);

        // EEGdata.csv: 0,2,47,175,77,216 (point 0, brain 3, Cz)
        Color expected = new Color(175 / 255f, 77 / 255f, 216 / 255f);
        Assert.Equal(expected, ColorOf("Target3/bakeBrain3/Cz"));
        Assert.Equal(expected, ColorOf("Target3/bakeBrain3/CZS"));
        Assert.Equal("Cz", GameObject.Find("Target3/bakeBrain3/CZS").GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal(1, player.current_point);

        // From the last point, the next step is expected to wrap to 0.
        player.current_point = sceneManager.npoints - 1;
        Thread.Sleep(40);
        PlayerLoop.Frame(0.04f);
        Assert.Equal(0, player.current_point);
    }

    [Fact]
    public void PlaybackHoldsWhileTheRightHandHoldsPlayAndStop()
    {
        sceneManager player = Playback();
        SteamVR_Actions.default_PlayAndStop.SetState(SteamVR_Input_Sources.RightHand, true);
        try
        {
            Thread.Sleep(40);
            PlayerLoop.Frame(0.04f);
            Assert.Equal(0, player.current_point);
        }
        finally
        {
            // Released in finally so a failing assert does not leave the static controller held
            // for later tests.
            SteamVR_Actions.default_PlayAndStop.SetState(SteamVR_Input_Sources.RightHand, false);
        }
        Thread.Sleep(40);
        PlayerLoop.Frame(0.04f);
        Assert.Equal(1, player.current_point);
    }

    [Fact]
    public void BrainOneMarkersEachShowTheirOwnElectrodeAndColourTheBrain()
    {
        // The list is static and would still hold entries from an earlier test.
        GetDataBrain1.electodeDataList.Clear();
        GameObject data = new GameObject("EEGdata");
        data.AddComponent<LoadEEGdata>();
        data.AddComponent<GetDataBrain1>();
        Scene.Brains(null);
        GameObject brain = GameObject.Find("Target1/bakeBrain1");
        brain.AddComponent<MeshRenderer>();
        foreach (string name in new[] { "AF3", "F1" })
            GameObject.Find("bakeBrain1/" + name).AddComponent<colormapper>().brain = brain;

        PlayerLoop.Frame(1f);

        // EEGdata.csv: 0,0,2,14,226,245 (AF3) and 0,0,3,21,239,240 (F1), point 0 of brain 1
        Assert.Equal(new Color(14 / 255f, 226 / 255f, 245 / 255f), ColorOf("bakeBrain1/AF3"));
        Color f1 = new Color(21 / 255f, 239 / 255f, 240 / 255f);
        Assert.Equal(f1, ColorOf("bakeBrain1/F1"));
        // F1 follows AF3 in sensor order, so its object and script come later in the frame, and
        // the brain ends with F1's colour.
        Assert.Equal(f1, ColorOf("Target1/bakeBrain1"));
    }

    /// <summary>
    /// Each row gives a threshold type, its brain, a value inside its band, one outside and the
    /// colour it lights; the pairs sit near band edges, as colormapper2 lights red at 10 but not at
    /// 9.99.
    /// </summary>
    public static TheoryData<string, int, double, double, Color> Bands => new TheoryData<string, int, double, double, Color>
    {
        { nameof(colormapper2), 2, 10, 9.99, Color.red },
        { nameof(colormapper3), 3, 5, 10, Color.blue },
        { nameof(colormapper4), 4, 9.99, 4.99, Color.cyan },
        { nameof(colormapper5), 5, 0, 5, Color.green },
        { nameof(colormapper6), 6, -10, 0, Color.yellow },
    };

    static MonoBehaviour Mark(string kind, GameObject electrode)
    {
        // The type arrives as a name, so AddComponent is made generic by reflection; a name not
        // found in the scripts' assembly gives null and MakeGenericMethod throws.
        return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent")
            .MakeGenericMethod(typeof(sceneManager).Assembly.GetType(kind)).Invoke(electrode, null);
    }

    [Theory]
    [MemberData(nameof(Bands))]
    public void ThresholdMarkersLightInsideTheirBandClearOutsideAndWrapAfter256(string kind, int n, double inside,
        double outside, Color lit)
    {
        Scene.Brains(null);
        GameObject electrode = GameObject.Find("bakeBrain" + n + "/P1");
        double[] series = new double[256];
        series[0] = inside;
        series[1] = outside;
        // Step 255 is set outside because the zeros at steps 2 to 254 can fall inside a band, as 0
        // does for colormapper5, and only the step before the wrap is checked.
        series[255] = outside;
        Scene.Fill(Mark(kind, electrode), "P1", series);
        string region = "bakeBrain" + n + "/P1S";

        PlayerLoop.Frame(1f);
        Assert.Equal(lit, ColorOf("bakeBrain" + n + "/P1"));
        Assert.Equal(lit, ColorOf(region));
        Assert.Equal("P1", GameObject.Find(region).GetComponent<Renderer>().material.mainTexture.name);

        PlayerLoop.Frame(1f);
        Assert.Equal(Color.clear, ColorOf("bakeBrain" + n + "/P1"));
        Assert.Equal(Color.clear, ColorOf(region));

        // Frames 3 to 256 show steps 2 to 255; frame 257 returns to step 0, so the marker lights
        // again.
        for (int step = 2; step < 256; step++)
            PlayerLoop.Frame(1f);
        Assert.Equal(Color.clear, ColorOf(region));
        PlayerLoop.Frame(1f);
        Assert.Equal(lit, ColorOf(region));
    }

    [Theory]
    [MemberData(nameof(Bands))]
    public void ThresholdMarkersAF3AndO2ReadTheirOwnSeriesNotTheirNeighbours(string kind, int n, double inside,
        double outside, Color lit)
    {
        Scene.Brains(null);
        // Each marker gets its own series inside the band and a neighbour's series outside on the
        // same object, so it lights only if it reads its own.
        foreach (string[] pair in new[] { new[] { "AF3", "AF7" }, new[] { "O2", "CP4" } })
        {
            MonoBehaviour marker = Mark(kind, GameObject.Find("bakeBrain" + n + "/" + pair[0]));
            double[] own = new double[256];
            own[0] = inside;
            Scene.Fill(marker, pair[0], own);
            double[] neighbour = new double[256];
            neighbour[0] = outside;
            Scene.Fill(marker, pair[1], neighbour);
        }

        PlayerLoop.Frame(1f);
        Assert.Equal(lit, ColorOf("bakeBrain" + n + "/AF3S"));
        Assert.Equal(lit, ColorOf("bakeBrain" + n + "/O2S"));
    }

    [Theory]
    [MemberData(nameof(Bands))]
    public void ThresholdMarkerWithoutItsRegionStillLightsItself(string kind, int n, double inside, double outside,
        Color lit)
    {
        // P1 has no P1S sibling and sits under a bare bakeBrain object, to check the marker still
        // colours itself.
        GameObject electrode = new GameObject("P1");
        electrode.transform.parent = new GameObject("bakeBrain" + n).transform;
        electrode.AddComponent<MeshRenderer>();
        double[] series = new double[256];
        series[0] = inside;
        series[1] = outside;
        Scene.Fill(Mark(kind, electrode), "P1", series);

        PlayerLoop.Frame(1f);
        Assert.Equal(lit, ColorOf("P1"));
        PlayerLoop.Frame(1f);
        Assert.Equal(Color.clear, ColorOf("P1"));
    }

    [Fact]
    public void PulsReaderStartsWithAnEmptyLabelTheCoverTextureAndFp1FromItsTrace()
    {
        pulsReader puls = new GameObject("pulsReader").AddComponent<pulsReader>();
        puls.fp1 = new GameObject("fp1");
        puls.fp1.AddComponent<MeshRenderer>();
        puls.braincover = new GameObject("braincover");
        puls.braincover.AddComponent<MeshRenderer>();
        puls.electrodName = new GameObject("electrodName").AddComponent<Text>();
        puls.electrodName.text = "Fp1";
        // Resources.Load makes a new Texture2D on each call, so Assert.Same checks that braincover
        // holds this very object.
        puls.maintexture = (Texture)Resources.Load("braintrxtures/Fz");

        PlayerLoop.Frame(0.01f);

        Assert.Equal("", puls.electrodName.text);
        Assert.Same(puls.maintexture, puls.braincover.GetComponent<Renderer>().material.mainTexture);
        Assert.Equal(Color.green, ColorOf("fp1"));
    }

    [Fact]
    public void RotateBehaviourTurnsFiveDegreesASecondAboutUp()
    {
        GameObject target = new GameObject("Target1");
        target.AddComponent<RotateBehaviour>();
        PlayerLoop.Frame(0.5f);
        PlayerLoop.Frame(0.5f);
        // Two half-second frames make one second, so y is 5 to three decimal places and x stays
        // untouched.
        Assert.Equal(5f, target.transform.eulerAngles.y, 3);
        Assert.Equal(0f, target.transform.eulerAngles.x);
    }

    [Fact]
    public void ExitGameEndsTheRun()
    {
        GameObject target = new GameObject("Target1");
        target.AddComponent<RotateBehaviour>();
        new GameObject("ExitButton").AddComponent<exitGame>().doExitGame();
        PlayerLoop.Run(0.5);
        // Zero rotation is expected because Run should end before its first frame, which happens
        // only when Application.quit is already set as Run starts.
        Assert.Equal(0f, target.transform.eulerAngles.y);
    }

    [Fact]
    public void ElectroListKeepsOrderAndDuplicates()
    {
        ElectroList list = new ElectroList();
        Electrode fp1 = new Electrode { name = "Fp1", value = 1.5f };
        Electrode cz = new Electrode { name = "Cz", value = -2f };
        list.SetElectrodes(fp1);
        list.SetElectrodes(cz);
        list.SetElectrodes(fp1);
        // The same Electrode added twice appears twice, in the order added.
        Assert.Equal(new[] { fp1, cz, fp1 }, list.GetElectrodes());
    }
}
