/*
 * Colors a marker object and a brain model from a series of RGB samples, one sample per second.
 * Start picks this marker's series out of GetDataBrain1.electodeDataList by matching the
 * GameObject's name, and puts braintexture on brain. Update adds up frame time. Once a second it
 * turns the current sample's 0–255 channels into a Unity Color, sets that color on this object's
 * material and on brain's, then moves index a forward and wraps it. If several markers point at
 * one brain, the brain shows the color of whichever marker set it last.
 */
using UnityEngine;
using UnityEngine.UI;

public class colormapper : MonoBehaviour
{
    /// <summary>
    /// This marker's own series, picked in Start by its name.
    /// </summary>
    public RGB[] electrodedata = new RGB[sceneManager.npoints];
    public string objectName;
    /// <summary>
    /// This value is not reset in Start. A value of 1 or more set in the Inspector makes the first
    /// frame change color at once.
    /// </summary>
    public float timer;
    public Texture braintexture;
    /// <summary>
    /// This is the index of the next sample to show. Start sets it to 0, and Update moves it
    /// forward once per second.
    /// </summary>
    public int a;
    private int count;
    private Material mats;
    public GameObject brain;
    private Text txt;

    // Use this for initialization
    void Start()
    {
        objectName = gameObject.name;
        a = 0;
        count = 0;
        // brain must be assigned and have a MeshRenderer, or this line throws and the name lookup
        // below never runs.
        brain.GetComponent<MeshRenderer>().material.mainTexture = braintexture;
        // The GameObject name must match a case exactly, including case; each case reads its
        // electrode's index in sceneManager.sensor_names. A name with no case leaves electrodedata
        // as whatever array it already holds.
        switch (objectName)
        {
            // Case order has no effect. Each index from 0 to 63 is used by exactly one case, even
            // though 4 (F3) and 63 (O2) appear out of order in the list.
            case "Fp1":
                electrodedata = GetDataBrain1.electodeDataList[0];
                break;
            case "AF7":
                electrodedata = GetDataBrain1.electodeDataList[1];
                break;
            case "F1":
                electrodedata = GetDataBrain1.electodeDataList[3];
                break;
            case "AF3":
                electrodedata = GetDataBrain1.electodeDataList[2];
                break;
            case "F5":
                electrodedata = GetDataBrain1.electodeDataList[5];
                break;
            case "F7":
                electrodedata = GetDataBrain1.electodeDataList[6];
                break;
            case "FT7":
                electrodedata = GetDataBrain1.electodeDataList[7];
                break;
            case "FC5":
                electrodedata = GetDataBrain1.electodeDataList[8];
                break;
            case "FC3":
                electrodedata = GetDataBrain1.electodeDataList[9];
                break;
            case "FC1":
                electrodedata = GetDataBrain1.electodeDataList[10];
                break;
            case "C1":
                electrodedata = GetDataBrain1.electodeDataList[11];
                break;
            case "C3":
                electrodedata = GetDataBrain1.electodeDataList[12];
                break;
            case "C5":
                electrodedata = GetDataBrain1.electodeDataList[13];
                break;
            case "T7":
                electrodedata = GetDataBrain1.electodeDataList[14];
                break;
            case "TP7":
                electrodedata = GetDataBrain1.electodeDataList[15];
                break;
            case "CP5":
                electrodedata = GetDataBrain1.electodeDataList[16];
                break;
            case "CP3":
                electrodedata = GetDataBrain1.electodeDataList[17];
                break;
            case "CP1":
                electrodedata = GetDataBrain1.electodeDataList[18];
                break;
            case "P1":
                electrodedata = GetDataBrain1.electodeDataList[19];
                break;
            case "P3":
                electrodedata = GetDataBrain1.electodeDataList[20];
                break;
            case "P5":
                electrodedata = GetDataBrain1.electodeDataList[21];
                break;
            case "P7":
                electrodedata = GetDataBrain1.electodeDataList[22];
                break;
            case "P9":
                electrodedata = GetDataBrain1.electodeDataList[23];
                break;
            case "PO7":
                electrodedata = GetDataBrain1.electodeDataList[24];
                break;
            case "PO3":
                electrodedata = GetDataBrain1.electodeDataList[25];
                break;
            case "O1":
                electrodedata = GetDataBrain1.electodeDataList[26];
                break;
            case "Iz":
                electrodedata = GetDataBrain1.electodeDataList[27];
                break;
            case "Oz":
                electrodedata = GetDataBrain1.electodeDataList[28];
                break;
            case "POz":
                electrodedata = GetDataBrain1.electodeDataList[29];
                break;
            case "Pz":
                electrodedata = GetDataBrain1.electodeDataList[30];
                break;
            case "CPz":
                electrodedata = GetDataBrain1.electodeDataList[31];
                break;
            case "Fpz":
                electrodedata = GetDataBrain1.electodeDataList[32];
                break;
            case "Fp2":
                electrodedata = GetDataBrain1.electodeDataList[33];
                break;
            case "AF8":
                electrodedata = GetDataBrain1.electodeDataList[34];
                break;
            case "AF4":
                electrodedata = GetDataBrain1.electodeDataList[35];
                break;
            case "Afz":
                electrodedata = GetDataBrain1.electodeDataList[36];
                break;
            case "Fz":
                electrodedata = GetDataBrain1.electodeDataList[37];
                break;
            case "F2":
                electrodedata = GetDataBrain1.electodeDataList[38];
                break;
            case "F4":
                electrodedata = GetDataBrain1.electodeDataList[39];
                break;
            case "F6":
                electrodedata = GetDataBrain1.electodeDataList[40];
                break;
            case "F8":
                electrodedata = GetDataBrain1.electodeDataList[41];
                break;
            case "FT8":
                electrodedata = GetDataBrain1.electodeDataList[42];
                break;
            case "FC6":
                electrodedata = GetDataBrain1.electodeDataList[43];
                break;
            case "FC4":
                electrodedata = GetDataBrain1.electodeDataList[44];
                break;
            case "FC2":
                electrodedata = GetDataBrain1.electodeDataList[45];
                break;
            case "FCz":
                electrodedata = GetDataBrain1.electodeDataList[46];
                break;
            case "Cz":
                electrodedata = GetDataBrain1.electodeDataList[47];
                break;
            case "C2":
                electrodedata = GetDataBrain1.electodeDataList[48];
                break;
            case "C4":
                electrodedata = GetDataBrain1.electodeDataList[49];
                break;
            case "C6":
                electrodedata = GetDataBrain1.electodeDataList[50];
                break;
            case "T8":
                electrodedata = GetDataBrain1.electodeDataList[51];
                break;
            case "TP8":
                electrodedata = GetDataBrain1.electodeDataList[52];
                break;
            case "CP6":
                electrodedata = GetDataBrain1.electodeDataList[53];
                break;
            case "CP4":
                electrodedata = GetDataBrain1.electodeDataList[54];
                break;
            case "O2":
                electrodedata = GetDataBrain1.electodeDataList[63];
                break;
            case "CP2":
                electrodedata = GetDataBrain1.electodeDataList[55];
                break;
            case "P2":
                electrodedata = GetDataBrain1.electodeDataList[56];
                break;
            case "P4":
                electrodedata = GetDataBrain1.electodeDataList[57];
                break;
            case "P6":
                electrodedata = GetDataBrain1.electodeDataList[58];
                break;
            case "P8":
                electrodedata = GetDataBrain1.electodeDataList[59];
                break;
            case "P10":
                electrodedata = GetDataBrain1.electodeDataList[60];
                break;
            case "PO8":
                electrodedata = GetDataBrain1.electodeDataList[61];
                break;
            case "PO4":
                electrodedata = GetDataBrain1.electodeDataList[62];
                break;
            case "F3":
                electrodedata = GetDataBrain1.electodeDataList[4];
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Accumulates seconds of real frame time.
        timer += Time.deltaTime;
        // The timer is set back to 0 instead of having 1 taken off it, so any time past one second
        // is lost. For example, a frame that brings timer to 1.03 throws away 0.03 s, so steps
        // land slightly later than once per second.
        if (timer >= 1f)
        {
            // Dividing by 255f maps each 0–255 channel into Unity's 0–1 range. For example, r =
            // 255 gives 1.0 and r = 128 gives about 0.502. Alpha defaults to 1 with this
            // three-argument constructor. electrodedata must not be empty, or this read throws.
            Color tempcolor = new Color(electrodedata[a].r/255f, electrodedata[a].g/255f, electrodedata[a].b/255f);
            // Reading Renderer.material gives this object its own material instance. Colors set
            // here therefore change only this marker and not other objects that shared the
            // original material.
            GetComponent<Renderer>().material.SetColor("_EmissionColor", tempcolor);
            GetComponent<Renderer>().material.SetColor("_Color", tempcolor);
            // This sets only the brain's _Color, not its emission. Every marker that holds this
            // brain writes here, so the brain keeps the last value written in a frame.
            brain.GetComponent<Renderer>().material.SetColor("_Color", tempcolor);
            // This logs the raw 0–255 values, not the scaled ones, once per step.
            Debug.Log("color " + electrodedata[a].r + ","+ electrodedata[a].g + "," + electrodedata[a].b);
            timer = 0;
            // For example, with a 320-sample series, the step that shows index 319 raises a to
            // 320, and the check below sets it back to 0 in the same frame.
            a++;
        }

        // Wrapping after the increment keeps a a valid index for the next read, so the samples
        // loop endlessly. Length is taken from this marker's array, not a fixed 320.
        if (a >= electrodedata.Length)
            a = 0;
        
    }
}
