/*
 * Drives one electrode object in a Unity scene by using the object's own name as a key. On Start,
 * the name picks a matching brain mesh under "bakeBrain3", a texture from Resources and one
 * per-electrode sample array, which is stored in electrodedata. Each Update adds frame time, and
 * about once per second it reads the next sample and colours both the electrode and the brain mesh
 * blue or clear. The array choice in Start must happen before Update reads electrodedata.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Rendering;

public partial class colormapper3 : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the GameObject name and used as the switch key, so matching is exact and
    /// case-sensitive.
    /// </summary>
    public string objectName;
    /// <summary>
    /// Seconds gathered since the last sample step; it goes back to zero at each step.
    /// </summary>
    public float timer;
    public Texture braintexture3;
    /// <summary>
    /// Index of the next sample to read; Update keeps it within 0..255.
    /// </summary>
    public int a = 0;
    int count = 0;
    private Material mats;
    public GameObject brain3;
    
    private Text txt;

    void Start()
    {
        objectName = gameObject.name;
        // The brain mesh path uses the upper-cased name plus "S", so an object named "Fp1" looks
        // for "bakeBrain3/FP1S"; Find returns null when nothing active matches, which the null
        // checks below allow for.
        brain3 = GameObject.Find("bakeBrain3/" + this.gameObject.name.ToUpper() + "S");
        if (brain3 == null)
        {
            Debug.Log("brain3 is null at " + this.gameObject.name);
        }
        a = 0;
        count = 0;
        // The texture path keeps the name's original case, so "Fp1" loads "braintrxtures/Fp1"; a
        // missing asset gives null, which is logged and still assigned.
        braintexture3 = (Texture2D)Resources.Load("braintrxtures/" + this.gameObject.name);
        if (braintexture3 == null)
        {
            Debug.Log("braintexture3 is null at " + this.gameObject.name);
        }
        if (brain3 != null)
            brain3.GetComponent<MeshRenderer>().material.mainTexture = braintexture3;
        // A name not listed below leaves electrodedata unchanged, and Update then reads whatever
        // array it already held.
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

        }
    }
    void Update()
    {
        // Frame time builds up until it reaches one second.
        timer += Time.deltaTime;
        // Because timer is reset to zero rather than reduced by one, any excess is lost; with 0.3
        // s frames the step fires at 1.2 s and the spare 0.2 s is dropped, so steps run slightly
        // longer than a second.
        if (timer >= 1f)
        {
            // Only values in the half-open band [5, 10) show blue, so 7 is blue while 10 and 4.9
            // are clear.
            if (electrodedata[a] < 10 && electrodedata[a] >= 5)
            {
                // The electrode gets both emission and base colour, while the brain mesh below
                // only gets _Color.
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.blue);
                GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
                if (brain3 != null)
                    brain3.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            }
            else
            {
                GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
                GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
                if (brain3 != null)
                    brain3.GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
            }


            timer = 0f;
            a++;
        }
        // This runs after the increment in the same frame: reading index 255 makes a 256, which
        // resets it to 0 at once, so samples 0 through 255 repeat in a loop.
        if (a > 255)
        {
            a = 0;

        }
    }
    /// <summary>
    /// Walks every sample of fp1A in one call, whatever electrodName is, and repaints on each one,
    /// so only the colour for the final sample stays visible when the call returns.
    /// </summary>
    void Colorchangermethod(string electrodName)
    {
        for(int i = 0; i < fp1A.Length; i++)
        {
            int data;
            // The cast truncates toward zero, so 10.9 becomes 10; that fails the > 10 test and
            // gives clear rather than red.
            data = (int)fp1A[i];
            Debug.Log(data);
            Debug.Log(i);
            if (data > 10)
            {
                Debug.Log("red");
                // Values above 10 paint both emission and base colour red; anything else clears
                // both.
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
