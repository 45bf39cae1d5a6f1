/*
 * Drives one electrode marker on a brain model. At start it uses the marker's GameObject name to
 * link it to a brain-region mesh, a texture and one per-electrode sample array set in the
 * Inspector. Each second after that it reads the next sample. It lights the marker and its region
 * yellow when the value is from -10 up to but not including 0, and clear otherwise. Update relies
 * on the array that Start selects, and the sample index cycles through 0 to 255 before starting
 * over. A separate helper paints the marker red or clear from the Fp1 array.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class colormapper6 : MonoBehaviour {
      public string objectName;
      /// <summary>
      /// Seconds gathered since the last sample step; Update sets it back to zero once it reaches
      /// one.
      /// </summary>
      public float timer;
      public Texture braintexture6;
      /// <summary>
      /// Index of the sample Update shows next; it runs from 0 to 255 and then wraps to 0.
      /// </summary>
      public int a;
      private int count;
      Material mats;
      public GameObject brain6;
     private Text txt;

     /// <summary>
     /// Per-electrode sample arrays filled in the Inspector; the switch in Start picks one of them
     /// by the marker's name.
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
    /// Array chosen in Start and read by Update at index a once per second; it stays null when the
    /// name matches no case in the switch.
    /// </summary>
    private double[] electrodedata;


    // Start is called before the first frame update
    void Start()
    {

            // The switch below compares against this value, so the name must match a case label
            // exactly, capitals included ("Fp1" matches, "fp1" does not).
            objectName = gameObject.name;
           

            // Builds the region path from the marker's own name: a marker named "Fp1" looks for
            // the child "FP1S" under "bakeBrain6". A missing region is only logged, and the
            // region's texture and colours are then skipped.
            brain6 = GameObject.Find("bakeBrain6" + '/' + gameObject.name.ToUpper() + "S");
            if(brain6==null)
            {
                Debug.Log("brain6 is null at " + gameObject.name);
            }
            // setting texture
            a = 0;
            count = 0;
            // The texture path uses the name unchanged, e.g. a marker named "Fp1" loads
            // "braintrxtures/Fp1". A missing asset gives null, which passes through the cast.
            braintexture6 = (Texture2D)Resources.Load("braintrxtures" + '/' + gameObject.name);


            if(braintexture6==null)
            {
                 
                Debug.Log("braintexture6 is null at " + gameObject.name);
            }
            // Guarded because GameObject.Find returns null for a missing path. A null texture is
            // still assigned here, which leaves the region with no main texture.
            if(brain6!=null)
                brain6.GetComponent<MeshRenderer>().material.mainTexture = braintexture6;

            // Maps the marker name to its sample array. Matching is case-sensitive and there is no
            // default, so Update can only step once one of these cases has set electrodedata.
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

    // Update is called once per frame
    void Update()
    {
             // Adds real frame time, so a step fires on the first frame after a full second has
             // built up, whatever the frame rate.
             timer += Time.deltaTime;


        // Example: with timer at 0.98 and a frame taking 0.03 s, timer becomes 1.01, one sample is
        // shown and timer starts again from zero.
        if (timer >= 1)
         {

            // Half-open range [-10, 0): -3.5 and -10 turn yellow, while 0, -10.5 and 5 go to the
            // else branch.
            if(electrodedata[a]<0 && (electrodedata[a]>=-10))
            {
            // Renderer.material gives this renderer its own material instance, so recolouring one
            // marker leaves others that share the asset unchanged. Setting both emission and base
            // colour makes the marker glow as well as tint.
            GetComponent<Renderer>().material.SetColor("_EmissionColor",Color.yellow);
            GetComponent<Renderer>().material.SetColor("_Color",Color.yellow);
            if(brain6!=null)
                brain6.GetComponent<Renderer>().material.SetColor("_Color",Color.yellow);
            }
            else
            {
            // Color.clear is black with zero alpha, so emission is switched off and the base
            // colour becomes fully transparent. The region's colour is cleared the same way.
            GetComponent<Renderer>().material.SetColor("_EmissionColor",Color.clear);
            GetComponent<Renderer>().material.SetColor("_Color",Color.clear);
            if(brain6!=null)
                brain6.GetComponent<Renderer>().material.SetColor("_Color",Color.clear);
            }

           // Setting timer to zero rather than subtracting one drops the leftover time (0.01 in
           // the example above), so each step lasts slightly longer than a second.
           timer = 0;
           // Advances only when a sample was shown, so each index is displayed for one full step.
           a++;

         }

         // The wrap runs in the same frame as the increment, so a goes from 255 to 256 and
         // straight back to 0. Reads therefore cover indices 0 through 255, and the selected array
         // needs at least 256 entries.
         if(a>255)
         {
             a = 0;
         }
    
    }


     /// <summary>
     /// Acts only when electrodName is exactly "fp1"; any other string, including "Fp1", does
     /// nothing.
     /// </summary>
     void Colorchangermethod(string electrodName)
     {
         int   b;
         if(electrodName=="fp1")
         {
        for (int i= 0; i < fp1A.Length; i++)
        {
             // The cast truncates toward zero: 10.9 becomes 10 (clear), 11.2 becomes 11 (red) and
             // -3.7 becomes -3.
             b = (int) fp1A[i];

            // Logs each truncated value followed by its index, two lines per element.
            Debug.Log(b);
            Debug.Log(i);
 
             // Every pass overwrites the same material colours within one call, so only the last
             // element's result stays visible; earlier elements only produce log lines.
             if (b>10)
             {
                Debug.Log("red");
                GetComponent<Renderer>().material.SetColor("_EmissionColor",Color.red);
            GetComponent<Renderer>().material.SetColor("_Color",Color.red);
             }
             else
             {
                  Debug.Log("red");
            GetComponent<Renderer>().material.SetColor("_EmissionColor",Color.clear);
            GetComponent<Renderer>().material.SetColor("_Color",Color.clear);
             }
         }
         }
     }

}
