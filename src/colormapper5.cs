/*
 * Drives one electrode marker of a brain display from a stored series of readings. Start finds the
 * matching brain-model region by name, gives it a texture from Resources and picks this
 * electrode's reading array by the object's name. Update then steps through that array once a
 * second and colours both the marker and the region green or clear. Start must run first, since
 * Update reads the array and region that Start sets. A separate private method sets a red-or-clear
 * colour from the array that Start uses for Fp1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class colormapper5 : MonoBehaviour
{
    public string objectName;
    /// <summary>
    /// Seconds gathered since the last sample step; Update puts it back to 0 after each step.
    /// </summary>
    public float timer;
    public Texture braintexture5;
    /// <summary>
    /// Index of the next sample to read. Start sets it to 0, and Update advances it once per step
    /// and wraps it back to 0 after 255, so it cycles through 0 to 255.
    /// </summary>
    public int a;
    private int count;
    [Header("Material")]

    private Material mats;

    [Header("GameObject game")]
    public GameObject brain5;
    [Header("Text")]
    private Text txt;

    // Start is called before the first frame update
    void Start()
    {
        objectName = gameObject.name;
        // The region path is the object's name in upper case plus S, under bakeBrain5; for an
        // object named Fp1 the lookup is bakeBrain5/FP1S.
        brain5 = GameObject.Find("bakeBrain5/"+this.gameObject.name.ToUpper()+"S");
        // Only logs a missing region; Start carries on, and the region's texture and colours are
        // then skipped.
        if (brain5==null)
            {
            Debug.Log("brain5 is null at "+this.gameObject.name);

            }

        a = 0;
        count=0;
        // Loads braintrxtures/ plus the object name from a Resources folder. A missing asset gives
        // null, which is logged and still assigned. An asset that is not a Texture2D would make
        // the cast throw.
        braintexture5 = (Texture2D)Resources.Load("braintrxtures/" + this.gameObject.name);
        if (braintexture5==null) {
        Debug.Log("braintexture5 is null at "+this.gameObject.name);
        }
        // Using material rather than sharedMaterial makes Unity give this renderer its own
        // material instance, so the texture stays with this region alone.
        if (brain5!=null)
            brain5.GetComponent<MeshRenderer>().material.mainTexture = braintexture5;

        // Chooses the reading array by an exact, case-sensitive match on the object name, so Fp1
        // and Fpz get different arrays. There is no default branch, so a name with no case leaves
        // electrodedata as it was before Start.
        switch (objectName)
        {
            case "Fp1":
                electrodedata=fp1A;
                break;
            case "AF7":
                electrodedata=AF7A;
                break;
            case "F1":
                electrodedata=F1A;
                break;
            case "AF3":
                electrodedata=AF3A;
                 break;
            case "F5":
                electrodedata=F5A;
                 break;
            case "F7":
                electrodedata=F7A;
                 break;
            case "FT7":
                electrodedata=FT7A;
                 break;
            case "FC5":
                electrodedata=FC5A;
                 break;
            case "FC3":
                electrodedata=FC3A;
                 break;
            case "FC1":
                electrodedata=FC1A;
                 break;
            case "C1":
                electrodedata=C1A;
                 break;
            case "C3":
                electrodedata=C3A;
                 break;
            case "C5":
                electrodedata=C5A;
                 break;
            case "T7":
                electrodedata=T7A;
                 break;
            case "TP7":
                electrodedata=TP7A;
                 break;
            case "CP5":
                electrodedata=CP5A;
                 break;
            case "CP3":
                electrodedata=CP3A;
                 break;
            case "CP1":
                electrodedata=CP1A;
                 break;
            case "P1":
                electrodedata=P1A;
                 break;
            case "P3":
                electrodedata=P3A;
                 break;
            case "P5":
                electrodedata=P5A;
                 break;
            case "P7":
                electrodedata=P7A;
                 break;
            case "P9":
                electrodedata=P9A;
                 break;
            case "PO7":
                electrodedata=PO7A;
                 break;
            case "PO3":
                electrodedata=PO3A;
                 break;
            case "O1":
                electrodedata=O1A;
                 break;
            case "Iz":
                electrodedata=IzA;
                 break;
            case "Oz":
                electrodedata=OzA;
                 break;
            case "POz":
                electrodedata=POzA;
                 break;
            case "Pz":
                electrodedata=PzA;
                 break;
            case "CPz":
                electrodedata=CPzA;
                 break;
            case "Fpz":
                electrodedata=FpzA;
                 break;
            case "Fp2":
                electrodedata=Fp2A;
                 break;
            case "AF8":
                electrodedata=AF8A;
                 break;
            case "AF4":
                electrodedata=AF4A;
                 break;
            case "Afz":
                electrodedata=AfzA;
                 break;
            case "Fz":
                electrodedata=FzA;
                 break;
            case "F2":
                electrodedata=F2A;
                 break;
            case "F4":
                electrodedata=F4A;
                 break;
            case "F6":
                electrodedata=F6A;
                 break;
            case "F8":
                electrodedata=F8A;
                 break;
            case "FT8":
                electrodedata=FT8A;
                 break;
            case "FC6":
                electrodedata=FC6A;
                 break;
            case "FC4":
                electrodedata=FC4A;
                 break;
            case "FC2":
                electrodedata=FC2A;
                 break;
            case "FCz":
                electrodedata=FCzA;
                 break;
            case "Cz":
                electrodedata=CzA;
                 break;
            case "C2":
                electrodedata=C2A;
                 break;
            case "C4":
                electrodedata=C4A;
                 break;
            case "C6":
                electrodedata=C6A;
                 break;
            case "T8":
                electrodedata=T8A;
                 break;
            case "TP8":
                electrodedata=TP8A;
                 break;
            case "CP6":
                electrodedata=CP6A;
                 break;
            case "CP4":
                electrodedata=CP4A;
                 break;
            case "O2":
                electrodedata=O2A;
                 break;
            case "CP2":
                electrodedata=CP2A;
                 break;
            case "P2":
                electrodedata=P2A;
                 break;
            case "P4":
                electrodedata=P4A;
                 break;
            case "P6":
                electrodedata=P6A;
                 break;
            case "P8":
                electrodedata=P8A;
                 break;
            case "P10":
                electrodedata=P10A;
                 break;
            case "PO8":
                electrodedata=PO8A;
                 break;
            case "PO4":
                electrodedata=PO4A;
                 break;
            case "F3":
                electrodedata=F3A;
                 break;

        }

    }

    // Update is called once per frame
    void Update()
    {
       
        timer += Time.deltaTime; //Here the Time.deltaTime is added to the timer variable .

        if (timer >= 1) //Here it checks if the timer variable value has reached one second.
        {
            // Reads the stored sample at index a for this electrode's array; a runs from 0 to
            // 255, so each array needs at least 256 entries or this indexing throws.
            // A reading counts as in range when it is at least 0 and below 5; 5 itself and any
            // negative value fall through to the transparent branch.
            if (electrodedata[a]<5 && electrodedata[a]>=0) {
            // Both the emission and the base colour are set, so the two stay in step; material
            // again gives this object its own instance.
            GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.green);
            GetComponent<Renderer>().material.SetColor("_Color", Color.green);
            // The matching region of the brain model is tinted through its own renderer, when Start
            // found brain5.
            if (brain5!=null)
                brain5.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
            } else
            {
            GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
            GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
            if (brain5!=null)
                brain5.GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
           
            }
       
            timer = 0; // Variable timer is set to zero once it reaches one second .
       // Resetting the timer to 0 drops any overshoot: a frame that ends at 1.03 seconds loses the
       // 0.03, so steps come a second or a little more apart. The index moves on only after its
       // sample has been shown.
       a=a+1;
        }
        // The wrap runs in the same frame as the step that reaches 256, so index 256 is never
        // read, and after sample 255 the next step reads sample 0.
        if (a>255) {
        a=0;
        }


    }
        /// <summary>
        /// Scans every entry of the Fp1 array in one call and casts each to int; for a float value
        /// this truncates toward zero, so 5.9 gives 5 and does not count as above 5. Each entry
        /// overwrites the colour set by the one before, so only the last entry decides whether the
        /// marker ends red or clear. Index and value are logged for every entry, and an empty array
        /// leaves the colour unchanged.
        /// </summary>
        private void Colorchangermethod(string electrodName)
        {
            {
            for (int i=0; i< fp1A.Length;i++)
            {
            var e=(int)fp1A[i];
            Debug.Log(e);
            Debug.Log(i);
            if (e>5) {
            GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
            GetComponent<Renderer>().material.SetColor("_Color", Color.red);
            } else {
            Debug.Log("red");
            GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
            GetComponent<Renderer>().material.SetColor("_Color", Color.clear);
            }
            }
            }

    }
}
