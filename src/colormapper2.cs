/*
 * Drives one electrode marker's color from a series of sample values, taking one sample per
 * second. Start uses the GameObject's name to pick one of the public arrays by reference. It also
 * finds a paired brain object under "bakeBrain2" and gives it a texture loaded from Resources
 * under the same name. Update adds up frame time, and each time a full second has passed it colors
 * this marker, and the brain object if one was found, red for a sample of at least 10 and clear
 * otherwise. It then moves the index forward and wraps it back to zero after 255.
 */
using UnityEngine;
using System;
public class colormapper2 : MonoBehaviour
{
    public string objectName;
    /// <summary>
    /// Seconds added up since the last color step; it is set back to zero after each step, so the
    /// color changes about once per second whatever the frame rate.
    /// </summary>
    public float timer;
    public Texture braintexture2;
    /// <summary>
    /// Index of the next sample read from electrodedata. Update resets it to 0 once it passes 255,
    /// so only indexes 0 through 255 are ever read.
    /// </summary>
    public int a;
    int count;
    Material mats;
    /// <summary>
    /// Found in Start and may stay null; Update checks for null and then colors only this marker.
    /// </summary>
    public GameObject brain2;
    UnityEngine.UI.Text txt;


    /// <summary>
    /// One series per electrode label; each case of the switch in Start maps one GameObject name to
    /// one of these arrays.
    /// </summary>
    public double[] fp1A, AF7A, F3A, F5A, F7A, FT7A, FC5A, FC3A, FC1A, C1A, C3A, C5A, T7A, TP7A, CP5A, CP3A, CP1A, P1A, P3A, P5A, P7A, P9A, PO7A, PO3A, O1A, IzA, OzA, POzA, PzA, CPzA, FpzA, Fp2A, AF8A, AF4A, AfzA, FzA, F2A, F4A, F6A, F8A, FT8A, FC6A, FC4A, FC2A, FCzA, CzA, C2A, C4A, C6A, T8A, TP8A, CP6A, CP4A, CP2A, P2A, P4A, P6A, P8A, P10A;
    public double[] PO8A, PO4A, F1A;
    public double[] AF3A, O2A;
    /// <summary>
    /// Holds a reference to the array chosen in Start, not a copy, so later changes to that public
    /// field's elements show up here.
    /// </summary>
    double[] electrodedata;



    void Start()
    {
        objectName = gameObject.name;

        // Builds a hierarchy path from the upper-cased name plus "S"; for example, an object named
        // "Cz" looks up "bakeBrain2/CZS".
        brain2 = GameObject.Find("bakeBrain2/" + gameObject.name.ToUpper() + "S");

        if (brain2 == null)
        {
            Debug.Log("brain2 is null at " + gameObject.name);
        }

        a = 0;

        count = 0;

        // Loads by the exact object name from the Resources folder "braintrxtures", for example
        // "braintrxtures/Cz".
        braintexture2 = (Texture2D)Resources.Load("braintrxtures/" + gameObject.name);

        if (braintexture2 == null)
        {
            Debug.Log("braintexture2 is null at " + gameObject.name);
        }


        // Reading .material gives this renderer its own material instance, so the texture change
        // stays on this one brain object.
        if (brain2 != null)
            brain2.GetComponent<MeshRenderer>().material.mainTexture = braintexture2;



        // Matching is exact and case-sensitive: "Fp1" selects fp1A and "Afz" selects AfzA. A name
        // that matches no case leaves electrodedata as it was.
        switch (objectName)
        {
            case "Fp1":
                electrodedata = fp1A;
                break;
            case "AF7":
                electrodedata = AF7A;
                                break;
            case "AF3":
                electrodedata = AF3A;
                break;
            case "F1":
                electrodedata = F1A;
                break;

            case "F3":
                electrodedata = F3A;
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
            case "O2":
                electrodedata = O2A;
                break;
            case "PO8":
                electrodedata = PO8A;
                break;
            case "PO4":
                electrodedata = PO4A;
                break;
            default:
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;
        // At 60 frames per second, timer reaches 1 after about 60 frames, and then one sample is
        // shown.
        if (timer >= 1)
        {

            // The sample is compared as a double, so 10.0 turns the marker red and 9.99 leaves it
            // clear. Because a can reach 255, the selected array must hold at least 256 values.
            if (electrodedata[a] >= 10)
            {

                // This sets both emission and base color on the marker, but only the base color on
                // the brain object.
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
                GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                if (brain2 != null)
                    brain2.GetComponent<Renderer>().material.SetColor("_Color", Color.red);

            }
            else
            {

                // Color.clear is transparent black, so the emission goes dark; how the base color
                // looks depends on the material's shader.
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
                GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
                if (brain2 != null)
                    brain2.GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
            }

            // Setting timer to zero drops any overshoot; for example, a timer of 1.02 becomes 0,
            // so the steps drift slightly later than whole seconds.
            timer = 0;
            a = a + 1;
        }
        // After the step that reads index 255, a becomes 256 and is set back to 0 in the same
        // frame, so the next step reads index 0.
        if (a > 255)
        {
            a = 0;
        }
        

    }

    /// <summary>
    /// Walks all of fp1A within a single call and sets the color at each element, so only the color
    /// from the last element is still in place when the frame is drawn.
    /// </summary>
    void Colorchangermethod(string electrodName)
    {
        int data;
        for (int i = 0; i < fp1A.Length; i++)
        {

            // Casting to int drops the fraction, so 10.7 becomes 10. With the strict greater-than
            // test below, that gives clear rather than red.
            data = (int)fp1A[i];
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
