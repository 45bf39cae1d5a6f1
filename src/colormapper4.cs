/*
 * Colors this object, and a matching object under bakeBrain4, one sample per second from a numeric
 * array chosen by this object's name. Start finds the partner object and a texture from Resources
 * using the name, then picks one of the public arrays with a switch on the exact name. Update adds
 * frame time to timer, and each time it reaches one second it tests the current sample, sets cyan
 * or clear on both renderers, and advances the index a, wrapping it to 0 after 255.
 * Colorchangermethod is a separate loop that sets red or clear from fp1A.
 */
using UnityEngine;
using UnityEngine.UI;

public class colormapper4 : MonoBehaviour
{
    /// <summary>
    /// Copied from gameObject.name in Start and used as the switch key, so the case labels must
    /// match the name exactly, including case.
    /// </summary>
    public string objectName;
    /// <summary>
    /// Sample arrays, one for each name case in Start. Unity serializes them because they are
    /// public, so their contents come from the Inspector or the scene. Update reads indices 0 to
    /// 255 of the selected one.
    /// </summary>
    public double[] fp1A;
    public double[] AF7A;
    public double[] F3A;
    public double[] F5A;
    public double[] F7A;
    public double[] FT7A;
    public double[] FC5A;
    public double[] FC3A;
    public double[] FC1A;
    public double[] C1A;
    public double[] C3A;
    public double[] C5A;
    public double[] T7A;
    public double[] TP7A;
    public double[] CP5A;
    public double[] CP3A;
    public double[] CP1A;
    public double[] P1A;
    public double[] P3A;
    public double[] P5A;
    public double[] P7A;
    public double[] P9A;
    public double[] PO7A;
    public double[] PO3A;
    public double[] O1A;
    public double[] IzA;
    public double[] OzA;
    public double[] POzA;
    public double[] PzA;
    public double[] CPzA;
    public double[] FpzA;
    public double[] Fp2A;
    public double[] AF8A;
    public double[] AF4A;
    public double[] AfzA;
    public double[] FzA;
    public double[] F2A;
    public double[] F4A;
    public double[] F6A;
    public double[] F8A;
    public double[] FT8A;
    public double[] FC6A;
    public double[] FC4A;
    public double[] FC2A;
    public double[] FCzA;
    public double[] CzA;
    public double[] C2A;
    public double[] C4A;
    public double[] C6A;
    public double[] T8A;
    public double[] TP8A;
    public double[] CP6A;
    public double[] CP4A;
    public double[] CP2A;
    public double[] P2A;
    public double[] P4A;
    public double[] P6A;
    public double[] P8A;
    public double[] P10A;
    public double[] PO8A;
    public double[] PO4A;
    public double[] F1A;
    public double[] AF3A;
    public double[] O2A;

    /// <summary>
    /// Holds a reference to whichever public array Start selected, not a copy, so later changes to
    /// that array are seen by Update.
    /// </summary>
    private double[] electrodedata;


    public Texture braintexture4;
    /// <summary>
    /// Index of the next sample Update tests. It increases once per elapsed second and goes back to
    /// 0 after 255, giving 256 steps per cycle.
    /// </summary>
    public int a;
    private int count;
    private Material mats;
    /// <summary>
    /// Seconds accumulated since the last step, set back to 0 at each step.
    /// </summary>
    public float timer;

    public GameObject brain4;
    private Text txt;

    void Start()
    {
        objectName = gameObject.name;
        // The partner path is the upper-cased name plus S under bakeBrain4, so the name Fp1 gives
        // bakeBrain4/FP1S. GameObject.Find returns null when no active object matches; that case
        // is logged here and checked before each later use.
        brain4 = GameObject.Find("bakeBrain4/" + gameObject.name.ToUpper() + "S");
        if (brain4 == null)
        {
            Debug.Log("brain4 is null at " + gameObject.name);
        }

        a = 0;
        count = 0;

        // Resources.Load searches a Resources folder for braintrxtures/<name>. The as-cast yields
        // null if the asset is missing or is not a Texture2D.
        braintexture4 = Resources.Load("braintrxtures/" + gameObject.name) as Texture2D;
        if (braintexture4 == null)
        {
            Debug.Log("braintexture4 is null at " + gameObject.name);
        }
        // Reading .material gives brain4's renderer its own material instance, so the texture
        // change affects only brain4 and not other objects sharing that material asset.
        if (brain4 != null)
            brain4.GetComponent<MeshRenderer>().material.mainTexture = braintexture4;
        // Exact, case-sensitive match on the name. A name with no case hits default and leaves
        // electrodedata as it was.
        switch (objectName)
        {
            case "Fp1":
                electrodedata = fp1A;
                break;
            case "AF7":
                electrodedata = AF7A;
                break;
            case "F1":
                electrodedata = F1A;
                break;
            case "AF3":
                electrodedata = AF3A;
                break;
            case "F5":
                electrodedata = F5A;
                break;
            case "F7":
                electrodedata = F7A;
                break;
            case "FT7":
                electrodedata = FT7A;
                break;
            case "FC5":
                electrodedata = FC5A;
                break;
            case "FC3":
                electrodedata = FC3A;
                break;
            case "FC1":
                electrodedata = FC1A;
                break;
            case "C1":
                electrodedata = C1A;
                break;
            case "C3":
                electrodedata = C3A;
                break;
            case "C5":
                electrodedata = C5A;
                break;
            case "T7":
                electrodedata = T7A;
                break;
            case "TP7":
                electrodedata = TP7A;
                break;
            case "CP5":
                electrodedata = CP5A;
                break;
            case "CP3":
                electrodedata = CP3A;
                break;
            case "CP1":
                electrodedata = CP1A;
                break;
            case "P1":
                electrodedata = P1A;
                break;
            case "P3":
                electrodedata = P3A;
                break;
            case "P5":
                electrodedata = P5A;
                break;
            case "P7":
                electrodedata = P7A;
                break;
            case "P9":
                electrodedata = P9A;
                break;
            case "PO7":
                electrodedata = PO7A;
                break;
            case "PO3":
                electrodedata = PO3A;
                break;
            case "O1":
                electrodedata = O1A;
                break;
            case "Iz":
                electrodedata = IzA;
                break;
            case "Oz":
                electrodedata = OzA;
                break;
            case "POz":
                electrodedata = POzA;
                break;
            case "Pz":
                electrodedata = PzA;
                break;
            case "CPz":
                electrodedata = CPzA;
                break;
            case "Fpz":
                electrodedata = FpzA;
                break;
            case "Fp2":
                electrodedata = Fp2A;
                break;
            case "AF8":
                electrodedata = AF8A;
                break;
            case "AF4":
                electrodedata = AF4A;
                break;
            case "Afz":
                electrodedata = AfzA;
                break;
            case "Fz":
                electrodedata = FzA;
                break;
            case "F2":
                electrodedata = F2A;
                break;
            case "F4":
                electrodedata = F4A;
                break;
            case "F6":
                electrodedata = F6A;
                break;
            case "F8":
                electrodedata = F8A;
                break;
            case "FT8":
                electrodedata = FT8A;
                break;
            case "FC6":
                electrodedata = FC6A;
                break;
            case "FC4":
                electrodedata = FC4A;
                break;
            case "FC2":
                electrodedata = FC2A;
                break;
            case "FCz":
                electrodedata = FCzA;
                break;
            case "Cz":
                electrodedata = CzA;
                break;
            case "C2":
                electrodedata = C2A;
                break;
            case "C4":
                electrodedata = C4A;
                break;
            case "C6":
                electrodedata = C6A;
                break;
            case "T8":
                electrodedata = T8A;
                break;
            case "TP8":
                electrodedata = TP8A;
                break;
            case "CP6":
                electrodedata = CP6A;
                break;
            case "CP4":
                electrodedata = CP4A;
                break;
            case "O2":
                electrodedata = O2A;
                break;
            case "CP2":
                electrodedata = CP2A;
                break;
            case "P2":
                electrodedata = P2A;
                break;
            case "P4":
                electrodedata = P4A;
                break;
            case "P6":
                electrodedata = P6A;
                break;
            case "P8":
                electrodedata = P8A;
                break;
            case "P10":
                electrodedata = P10A;
                break;
            case "PO8":
                electrodedata = PO8A;
                break;
            case "PO4":
                electrodedata = PO4A;
                break;
            case "F3":
                electrodedata = F3A;
                break;


            default:
                break;
        }
    }
    void Update()
    {
        // Summing Time.deltaTime makes the step rate about one per second whatever the frame rate.
        timer += Time.deltaTime;
        if (timer >= 1f)
        {
            // Half-open band [5, 10): 5 and 9.99 give cyan, while 10, 4.99 and negative values
            // give clear.
            if (electrodedata[a] < 10 && electrodedata[a] >= 5)
            {
                // Sets both _EmissionColor and _Color on this object's own material instance;
                // brain4 only gets _Color.
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.cyan);
                GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                if (brain4 != null)
                    brain4.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);

            }
            else
            {

                // Color.clear has all four RGBA channels at zero, so how it looks depends on the
                // shader.
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
                GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
                if (brain4 != null)
                    brain4.GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
            }
            // Resetting to 0 instead of subtracting one second drops the overshoot. A frame that
            // lands at 1.03 s starts the next wait from 0, so the steps drift slightly later than
            // one per second.
            timer = 0;
            a++;
        }
        // Checked after the increment, so a holds 256 only until this line, and the next tested
        // index is 0.
        if (a > 255)
        {
            a = 0;
        }
    }
    /// <summary>
    /// Loops over fp1A whatever electrodName is passed, all within a single call, so only the color
    /// from the last sample stays on screen.
    /// </summary>
    void Colorchangermethod(string electrodName)
    {
        for (int i = 0; i < fp1A.Length; i++)
        {
            // The cast truncates toward zero: 10.9 becomes 10, which is not above 10 and gives
            // clear, while 11.2 becomes 11 and gives red. Each pass logs the truncated value and
            // then the index.
            int data = (int)fp1A[i];
            Debug.Log(data);
            Debug.Log(i);
            if (data > 10)
            {
                Debug.Log("red");
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
                GetComponent<Renderer>().material.SetColor("_Color", Color.red);
            }
            else
            {
                Debug.Log("red");
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
                GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
            }
        }


    }
}
