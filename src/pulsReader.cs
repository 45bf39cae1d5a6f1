/*
 * Drives a brain model's electrode display. Start clears the name label, puts maintexture on
 * braincover's mesh and runs colorchanger once. colorchanger walks a built-in series of doubles in
 * order and paints the fp1 object red, blue, green or yellow by the band each value falls in,
 * logging every value, index and chosen colour. Update does nothing, so the colour fp1 keeps is
 * the one set by the last in-band value. The many GameObject, Sprite and Texture fields are
 * per-site slots exposed in the Inspector, one for each of the same 64 electrode sites.
 */
using UnityEngine;
using UnityEngine.UI;

public class pulsReader : MonoBehaviour
{
   
   /// <summary>
   /// Two materials exposed for electrode display, one plain and one glowing. colorchanger
   /// recolours fp1 through its own Renderer material rather than swapping in either of these.
   /// </summary>
   public Material electrod;
   public Material electrodglow;

   private Material mats;

   /// <summary>
   /// One scene object per electrode site, in the same order as sceneManager.sensor_names.
   /// colorchanger touches only fp1, which needs a Renderer, or the material access throws.
   /// </summary>
   public GameObject fp1;
   public GameObject af7;
   public GameObject af3;
   public GameObject f1;
   public GameObject f3;
   public GameObject f5;
   public GameObject f7;
   public GameObject ft7;
   public GameObject fc5;
   public GameObject fc3;
   public GameObject fc1;
   public GameObject c1;
   public GameObject c3;
   public GameObject c5;
   public GameObject t7t3;
   public GameObject tp7;
   public GameObject cp5;
   public GameObject cp3;
   public GameObject cp1;
   public GameObject p1;
   public GameObject p3;
   public GameObject p5;
   public GameObject p7;
   public GameObject p9;
   public GameObject po7;
   public GameObject po3;
   public GameObject o1;
   public GameObject IZinion;
   public GameObject oz;
   public GameObject poz;
   public GameObject pz;
   public GameObject cpz;
   public GameObject fpz;
   public GameObject fp2;
   public GameObject af8;
   public GameObject af4;
   public GameObject afz;
   public GameObject fz;
   public GameObject f2;
   public GameObject f4;
   public GameObject f6;
   public GameObject f8;
   public GameObject ft8;
   public GameObject fc6;
   public GameObject fc4;
   public GameObject fc2;
   public GameObject fcz;
   public GameObject cz;
   public GameObject c2;
   public GameObject c4;
   public GameObject c6;
   public GameObject t8t4;
   public GameObject tp8;
   public GameObject cp6;
   public GameObject cp4;
   public GameObject cp2;
   public GameObject p2;
   public GameObject p4;
   public GameObject p6;
   public GameObject p8;
   public GameObject p10;
   public GameObject po8;
   public GameObject po4;
   public GameObject o2;

   /// <summary>
   /// Sprites for the same 64 sites, each named after its object with an M suffix and kept in the
   /// same order.
   /// </summary>
   public Sprite fp1M;
   public Sprite af7M;
   public Sprite af3M;
   public Sprite f1M;
   public Sprite f3M;
   public Sprite f5M;
   public Sprite f7M;
   public Sprite ft7M;
   public Sprite fc5M;
   public Sprite fc3M;
   public Sprite fc1M;
   public Sprite c1M;
   public Sprite c3M;
   public Sprite c5M;
   public Sprite t7t3M;
   public Sprite tp7M;
   public Sprite cp5M;
   public Sprite cp3M;
   public Sprite cp1M;
   public Sprite p1M;
   public Sprite p3M;
   public Sprite p5M;
   public Sprite p7M;
   public Sprite p9M;
   public Sprite po7M;
   public Sprite po3M;
   public Sprite o1M;
   public Sprite IZinionM;
   public Sprite ozM;
   public Sprite pozM;
   public Sprite pzM;
   public Sprite cpzM;
   public Sprite fpzM;
   public Sprite fp2M;
   public Sprite af8M;
   public Sprite af4M;
   public Sprite afzM;
   public Sprite fzM;
   public Sprite f2M;
   public Sprite f4M;
   public Sprite f6M;
   public Sprite f8M;
   public Sprite ft8M;
   public Sprite fc6M;
   public Sprite fc4M;
   public Sprite fc2M;
   public Sprite fczM;
   public Sprite czM;
   public Sprite c2M;
   public Sprite c4M;
   public Sprite c6M;
   public Sprite t8t4M;
   public Sprite tp8M;
   public Sprite cp6M;
   public Sprite cp4M;
   public Sprite cp2M;
   public Sprite p2M;
   public Sprite p4M;
   public Sprite p6M;
   public Sprite p8M;
   public Sprite p10M;
   public Sprite po8M;
   public Sprite po4M;
   public Sprite o2M;

   /// <summary>
   /// Textures for the same 64 sites with a T suffix, in the same order as the objects and sprites
   /// above.
   /// </summary>
   public Texture fp1T;
   public Texture af7T;
   public Texture af3T;
   public Texture f1T;
   public Texture f3T;
   public Texture f5T;
   public Texture f7T;
   public Texture ft7T;
   public Texture fc5T;
   public Texture fc3T;
   public Texture fc1T;
   public Texture c1T;
   public Texture c3T;
   public Texture c5T;
   public Texture t7t3T;
   public Texture tp7T;
   public Texture cp5T;
   public Texture cp3T;
   public Texture cp1T;
   public Texture p1T;
   public Texture p3T;
   public Texture p5T;
   public Texture p7T;
   public Texture p9T;
   public Texture po7T;
   public Texture po3T;
   public Texture o1T;
   public Texture IZinionT;
   public Texture ozT;
   public Texture pozT;
   public Texture pzT;
   public Texture cpzT;
   public Texture fpzT;
   public Texture fp2T;
   public Texture af8T;
   public Texture af4T;
   public Texture afzT;
   public Texture fzT;
   public Texture f2T;
   public Texture f4T;
   public Texture f6T;
   public Texture f8T;
   public Texture ft8T;
   public Texture fc6T;
   public Texture fc4T;
   public Texture fc2T;
   public Texture fczT;
   public Texture czT;
   public Texture c2T;
   public Texture c4T;
   public Texture c6T;
   public Texture t8t4T;
   public Texture tp8T;
   public Texture cp6T;
   public Texture cp4T;
   public Texture cp2T;
   public Texture p2T;
   public Texture p4T;
   public Texture p6T;
   public Texture p8T;
   public Texture p10T;
   public Texture po8T;
   public Texture po4T;
   public Texture o2T;

   private int time;
    private int chan;

    private Text txt;

    /// <summary>
    /// The label for an electrode name. It must be assigned, because Start calls GetComponent on it
    /// first, and a missing reference throws before the texture and colour steps can run.
    /// </summary>
    public Text electrodName;

   public Image image;

   public Sprite spriteToChangeItTo;

   /// <summary>
   /// The texture that Start places on braincover's mesh; braincover must carry a MeshRenderer.
   /// </summary>
   public Texture maintexture;

   public GameObject braincover;

   private double volts;

   // Use this for initialization
   void Start()
   {
       // Looks up the Text component on the label's own GameObject and stores it back in the same
       // field.
       electrodName = electrodName.GetComponent<Text>();

       // Starts the label empty; nothing in this class writes to it again.
       electrodName.text = "";

       // Reading material gives this renderer its own material instance, so the texture change
       // does not alter the shared asset that other renderers use.
       braincover.GetComponent<MeshRenderer>().material.mainTexture = maintexture;

      // Runs the colour pass once at start-up; with Update empty, there is no per-frame animation
      // afterwards.
      colorchanger("fp1");
   }

   // Update is called once per frame
   void Update()
   {
       
   }

   /// <summary>
   /// Sets fp1's emission and base colour from each value in turn, using strict open bands:
   /// (-10,-5) red, (-5,0) blue, (0,5) green and (5,10) yellow.
   /// </summary>
   private void colorchanger(string electrodName)
   {
       // Refers to the fp1A array itself, not a copy; inside this method the local name also hides
       // the volts field.
       double[] volts = fp1A;

       // Every value is handled inside this single call, so each matching band overwrites the
       // colour set by the one before. fp1A ends with 0.356, so fp1 is left green.
       for (int i = 0; i < volts.Length; i++)
        {

       // Writes two console lines per step, value then index, plus one line for each colour
       // chosen.
       Debug.Log(volts[i]);
       Debug.Log(i);




       // Both bounds are strict: a value equal to -10, -5, 0, 5 or 10, or beyond ±10, matches no
       // branch and leaves the colour as it was. For example, index 1 (-5.015) gives red, while
       // index 11 (10.122) changes nothing.
       if(volts[i] > -10.0 && volts[i] < -5.0)
       {
           // Emission and base colour are both set so the glow matches the surface; the shader
           // must expose these property names for the change to show.
           fp1.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
           fp1.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
           Debug.Log("red");


       }

       // Example: index 0 (-3.550) falls in this band and turns fp1 blue.
       if(volts[i] > -5.0 && volts[i] < 0.0)
       {
           fp1.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.blue);
           fp1.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
           Debug.Log("blue");
       }

       // Example: index 5 (1.821) and the final value 0.356 both fall in this band and set green.
       if(volts[i] > 0.0 && volts[i] < 5.0)
       {
           Debug.Log("blue");
           fp1.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.green);
           fp1.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
           Debug.Log("green");
       }

       // Example: index 10 (7.680) falls in this band and sets yellow.
       if(volts[i] > 5.0 && volts[i] < 10.0)
       {
           fp1.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.yellow);
           fp1.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
           Debug.Log("yellow");
       }
       }
   }

   /// <summary>
   /// The series colorchanger reads, one double per step, in order. Several values pass +10, such
   /// as 23.794, and those steps leave the colour unchanged.
   /// </summary>
   private double[] fp1A = new double[] {-3.550,-5.015,-5.503,-3.550,-0.621,1.821,2.309,0.844,0.844,3.286,7.680,10.122,9.145,5.239,0.844,-0.621,2.309,6.215,7.192,4.262,-1.109,-5.503,-6.480,-4.038,-0.132,1.821,1.821,0.356,-0.132,1.821,4.262,6.704,7.192,5.727,4.262,3.774,4.751,6.704,8.169,8.169,7.680,7.680,8.657,11.098,13.540,14.516,13.540,11.098,8.657,7.680,8.169,9.145,8.657,6.704,3.286,1.333,0.356,1.333,2.309,1.821,0.356,-0.621,-0.132,2.309,5.239,7.192,6.704,5.239,4.262,4.751,5.727,7.192,7.192,4.751,2.797,2.309,4.751,9.145,13.051,14.516,13.540,10.610,8.657,10.122,13.051,15.493,16.469,14.028,11.587,10.122,11.098,13.540,15.981,16.469,15.004,12.563,10.610,10.610,12.075,15.004,17.446,18.911,19.399,19.399,20.376,22.329,23.305,23.794,22.817,20.864,19.399,18.422,17.446,15.981,14.028,12.075,12.075,13.540,14.516,14.516,13.540,12.075,12.563,14.028,15.981,15.981,15.004,13.051,13.051,13.051,13.540,12.075,8.169,3.286,0.356,-0.621,0.844,0.844,0.356,-0.621,-0.132,1.821,4.751,6.704,6.704,4.262,0.844,-0.621,0.356,2.797,4.751,5.239,5.239,4.751,5.239,5.727,5.727,4.751,2.797,0.356,-1.109,-1.109,-0.132,2.309,4.751,6.704,6.704,6.704,6.704,7.680,9.145,10.122,10.122,8.169,5.727,2.797,1.821,0.844,0.844,1.333,1.333,2.309,3.286,4.751,5.239,6.215,7.192,8.169,8.169,7.680,6.704,6.704,7.192,8.169,8.657,7.192,4.751,2.797,2.309,2.797,2.797,3.774,5.727,7.680,9.145,9.145,7.192,5.239,4.751,6.704,8.657,9.633,9.145,7.680,7.192,7.680,8.169,8.657,8.169,7.680,7.680,7.192,6.704,6.215,5.239,4.262,3.774,4.751,6.704,8.169,8.657,6.704,2.309,-1.109,-3.062,-1.597,2.309,7.192,10.122,11.098,10.122,8.657,7.680,7.192,6.704,6.704,5.727,4.751,3.774,4.751,6.215,6.215,4.751,1.333,-1.109,0.356};

   /// <summary>
   /// A further series of doubles in the same form as fp1A, held as a separate field.
   /// </summary>
   private double[] af2A = new double[] {-7.640,-9.593,-7.151,0.173,8.962,14.333,13.357,7.009,0.173,-1.780,0.661,4.567,6.032,3.591,-0.315,-1.780,1.149,5.544,8.474,7.497,3.591,-0.804,-2.268,-0.804,1.149,2.614,1.149,-0.315,-1.292,0.173,3.591,7.009,9.450,9.939,7.985,5.544,3.591,2.614,3.591,6.521,10.427,13.357,14.333,12.868,10.915,9.450,9.450,9.939,9.939,9.450,8.474,7.985,7.497,6.521,4.079,2.126,0.173,-0.315,-0.315,-0.315,-0.804,-0.315,2.614,7.009,10.915,12.380,10.427,6.521,4.079,5.056,7.985,10.427,8.962,5.056,1.149,0.173,3.591,8.962,13.357,13.845,11.403,7.985,6.032,7.497,10.427,13.357,14.821,13.845,11.892,10.427,10.427,11.403,11.892,11.892,9.939,8.474,7.009,7.009,8.474,10.915,14.333,17.263,18.239,17.751,16.286,14.821,14.333,14.821,15.798,16.774,16.286,15.310,12.868,11.403,11.403,11.403,11.403,10.915,10.427,9.939,10.915,12.380,13.357,12.380,10.427,8.962,9.450,11.892,14.333,13.845,10.915,5.544,1.638,-0.804,-1.780,-1.780,-1.780,-0.804,0.661,2.614,2.614,1.149,0.173,0.173,1.638,3.103,2.614,0.661,-1.292,-1.780,-0.315,2.126,3.103,3.103,2.614,3.591,5.056,5.544,4.567,2.614,1.149,1.149,1.149,2.126,2.126,2.126,3.591,6.521,8.474,8.962,7.497,5.544,4.567,4.567,4.079,4.079,3.103,2.126,2.126,3.103,4.079,4.079,3.103,2.614,3.103,4.079,6.032,7.497,7.497,6.032,4.079,2.614,2.614,4.567,6.032,7.009,5.544,2.614,-0.315,-1.780,-0.804,2.614,5.544,6.032,4.079,1.149,-0.315,1.149,4.567,7.009,7.497,5.544,3.591,2.614,4.079,6.032,7.497,7.497,6.521,6.032,6.032,7.497,7.985,7.497,5.544,3.103,1.149,1.149,2.126,3.103,3.591,3.103,2.126,2.614,4.567,5.544,5.544,3.103,-0.315,-1.780,-0.315,3.103,6.521,7.985,7.497,5.056,2.614,0.661,0.661,1.149,2.126,1.149,-0.315,-1.780,-0.804,2.126};

   /// <summary>
   /// Another series in the same layout as fp1A, one double per step.
   /// </summary>
   private double[] fp7A = new double[] {-0.682,0.295,-1.170,-3.611,-5.564,-6.541,-5.076,-0.682,6.154,12.990,16.408,13.479,6.643,-0.193,-1.658,2.248,7.131,9.084,7.131,3.225,0.295,-0.682,-0.193,-0.193,-0.682,-1.170,-0.682,1.760,5.178,8.596,10.549,10.061,7.131,4.201,2.248,2.248,3.713,5.178,5.178,5.178,6.154,8.596,12.502,15.432,16.408,14.455,11.037,7.619,5.178,5.666,7.131,8.108,7.619,4.690,0.783,-0.193,1.760,5.178,6.643,4.201,-0.193,-2.146,-0.682,3.713,7.131,6.154,4.201,3.225,4.201,6.154,6.154,3.713,2.248,2.248,5.666,8.596,9.572,8.596,7.619,6.643,6.154,5.666,6.154,8.108,11.037,13.479,13.967,12.502,12.014,12.990,14.455,14.943,12.502,9.084,7.131,8.108,11.037,12.990,12.990,12.014,10.549,12.014,15.920,21.291,25.686,26.174,23.244,18.850,15.432,14.455,14.943,15.920,16.408,15.920,14.455,12.502,10.549,9.084,8.596,9.084,9.084,8.596,9.084,11.037,13.967,16.897,16.897,14.455,10.549,7.619,6.154,5.666,5.178,5.178,4.201,3.225,2.248,-0.193,-2.635,-5.076,-5.564,-3.123,2.248,7.131,9.572,7.619,2.736,-2.635,-4.588,-3.611,-0.682,1.760,3.225,3.713,4.201,5.666,5.666,4.690,1.272,-2.635,-4.588,-4.100,-0.682,3.225,4.201,2.248,-1.170,-2.635,0.295,6.154,12.014,14.455,12.014,7.619,4.201,2.736,0.783,-1.658,-4.588,-5.564,-2.635,3.713,8.596,9.572,6.643,4.201,4.690,8.108,9.572,7.131,3.713,2.736,5.666,10.061,11.525,8.108,1.760,-2.146,-2.146,1.272,6.643,11.525,14.455,14.943,12.014,7.619,2.736,0.783,3.225,8.108,12.990,14.943,14.455,12.014,9.084,6.154,4.690,5.666,9.572,14.455,15.920,12.502,6.154,2.248,2.248,6.154,9.572,9.572,8.108,8.108,8.108,6.643,0.783,-6.053,-8.494,-3.123,7.619,16.408,17.873,12.014,5.178,2.736,5.666,10.061,11.525,9.572,5.666,3.225,3.713,6.154,7.131,5.178,0.783,-3.611,-4.100,1.272};

   /// <summary>
   /// A last series in the same layout, whose values swing past ±10 more often than fp1A's, for
   /// example -24.790 and 27.456.
   /// </summary>
   private double[] fp8A = new double[] {6.460,2.065,-5.259,-8.189,-4.283,3.530,9.389,10.854,9.878,10.366,12.319,12.319,6.460,-3.794,-11.119,-11.607,-5.747,0.600,2.553,-0.865,-4.283,-4.283,0.112,4.506,3.042,-3.306,-10.630,-12.583,-6.724,3.042,9.878,9.389,3.530,-1.841,-0.865,4.018,8.413,8.413,5.483,4.506,7.436,11.342,11.831,7.924,3.530,3.530,6.460,6.948,1.088,-7.701,-10.142,-1.353,14.760,26.967,25.503,12.319,-4.283,-12.583,-9.165,0.600,7.924,8.413,4.506,0.600,0.600,4.506,9.389,13.295,15.737,15.249,11.831,4.995,-3.306,-9.654,-11.119,-6.724,3.042,13.295,20.131,22.085,19.155,14.760,11.342,10.366,10.366,10.854,11.342,12.319,13.784,14.760,14.272,11.342,6.460,2.553,4.018,11.342,21.108,27.456,25.503,18.667,12.807,12.807,17.690,21.108,18.667,12.807,8.413,7.924,9.389,9.389,8.413,9.389,13.784,18.178,15.737,6.948,-1.353,-0.865,9.389,18.667,19.155,8.413,-4.283,-9.165,-2.330,9.389,16.713,16.225,11.831,9.389,8.901,6.948,-0.865,-12.095,-19.419,-16.978,-6.724,3.530,5.483,-0.376,-7.701,-8.189,-1.353,6.948,8.413,-0.376,-14.537,-24.790,-24.302,-13.560,2.065,13.784,17.202,12.807,5.971,0.600,-1.841,-2.818,-4.771,-8.189,-10.142,-9.165,-5.259,1.088,5.971,8.901,8.901,6.460,4.506,3.530,3.042,3.042,3.042,3.530,4.995,6.460,6.948,5.483,2.553,-1.353,-4.283,-5.259,-4.283,-3.306,-0.865,1.577,4.995,7.924,8.413,4.995,0.112,-2.330,2.065,12.319,20.620,20.620,10.366,-4.283,-14.048,-12.583,-2.818,7.924,11.342,5.971,-3.306,-9.654,-7.212,0.600,8.901,10.854,6.460,0.112,-1.353,3.530,12.807,17.202,13.784,3.530,-5.747,-6.724,0.112,9.389,13.295,10.854,4.018,-0.376,-0.865,0.112,-0.865,-5.259,-12.095,-16.978,-17.955,-14.537,-6.236,4.018,12.807,15.737,11.342,3.530,-3.306,-4.283,0.112,4.995,7.436,4.506,-3.306,-12.095,-18.443,-16.978,-6.236,8.901,20.620,21.108,11.342,-0.376};

}
