using System;
using System.Collections.Generic;
using UnityEngine;
using Valve.VR;

/// <summary>
/// Drives playback for all brains, one colour step about every 31 ms, looping.
/// </summary>
public class sceneManager : MonoBehaviour
{
    public int timer=0;
    /// <summary>
    /// Indexed [brain, electrode], with electrodes in sensor_names order.
    /// </summary>
    GameObject[,] sensor_spheres = new GameObject[nbrains, nsensors];
    GameObject[,] sensors = new GameObject[nbrains, nsensors];

    private float alpha_color = 1.5e-5f;
    public DateTime time_current;
    public DateTime time_previous;  

    public SteamVR_Input_Sources RightInputSource = SteamVR_Input_Sources.RightHand; 

    /// <summary>
    /// Order must match the electrode index of the loaded colour arrays.
    /// </summary>
    public string[] sensor_names =
    {   // List of names for array access later
        "Fp1", "AF7", "AF3", "F1", "F3", "F5", "F7", "FT7", "FC5", "FC3", "FC1", "C1",
        "C3", "C5", "T7", "TP7", "CP5", "CP3", "CP1", "P1", "P3", "P5", "P7", "P9",
        "PO7", "PO3", "O1", "Iz", "Oz", "POz", "Pz", "CPz", "Fpz", "Fp2", "AF8",
        "AF4", "Afz", "Fz", "F2", "F4", "F6", "F8", "FT8", "FC6", "FC4", "FC2", "FCz",
        "Cz", "C2", "C4", "C6", "T8", "TP8", "CP6", "CP4", "CP2", "P2", "P4", "P6",
        "P8", "P10", "PO8", "PO4", "O2" 
    };

    //FRAME RATE 32
    public const int nsensors = 64;
    public const int nbrains = 6;
    /// <summary>
    /// At 32 steps per second, 320 points loop about every 10 seconds.
    /// </summary>
    public const int npoints = 320;

    public const int frequencyrate = 32; 

    //INITIALIZE TIME POINT
    public int current_point = 0;
    
    public Texture sensor_texture;

    private static int lastRecalculation = -1;
    
    void Start()
    {
        for (int j = 0; j < nbrains; j++)
        {
            for (int i = 0; i < nsensors; i++)
            {
                string brainstring = Convert.ToString(j + 1);
                string sensorname = sensor_names[i];
                // Builds a sphere path like "Target1/bakeBrain1/FP1S"; every child must exist, or
                // .gameObject throws.
                string s = "Target" + brainstring +"/bakeBrain"+ brainstring + "/"+ sensorname.ToUpper()+"S";
                // Same path with the name as written, for the electrode object itself.
                string t = "Target" + brainstring + "/bakeBrain" + brainstring + "/" + sensorname;
                
                sensor_spheres[j, i] = this.transform.Find(s).gameObject;
                
                
                Debug.Log(sensorname + " is not null.");
                sensors[j, i] = this.transform.Find(t).gameObject;
                 
                Debug.Log(sensors[j,i].name);
                // Expects a texture named after each electrode under Resources/braintrxtures.
                sensor_spheres[j, i].GetComponent<MeshRenderer>().material.mainTexture = (Texture2D)Resources.Load("braintrxtures/"+sensorname);
            }
        }

        // Both stamps start equal so the first step waits one full interval.
        time_current = DateTime.Now;
        time_previous = time_current;
        
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + 1; //counter for frame rate
        time_current = DateTime.Now;
        TimeSpan dif = time_current - time_previous;

        //TIMER for frame rate triggers color change every 31 miliseconds
        if (SteamVR_Actions.default_PlayAndStop.GetState(RightInputSource) == false)
            if (dif.TotalMilliseconds >= 31.0)
        {
            // The stamp resets to now, so any overshoot is dropped rather than carried over.
            time_previous = time_current; //update timer

            //if the point number current_point is smaller than="npoints" then update every 31ms
            for (int j = 0; j < nbrains; j++)
            {

                //j= brain number


                //change the colors of the electrodes according to the loaded EG data
                for (int i = 0; i < nsensors; i++)
                {

                    //(Number of data point, which brain, which electrode)
                    int r = LoadEEGdata.arrayBrainR[current_point, j, i];
                    int g = LoadEEGdata.arrayBrainG[current_point, j, i];
                    int b = LoadEEGdata.arrayBrainB[current_point, j, i];
                    
                    Color colorOut = new Color(r / 255f, g / 255f, b / 255f);

                    // Emission and base colour are both set so the electrode looks lit and tinted
                    // alike.
                    sensors[j, i].GetComponent<Renderer>().material.SetColor("_EmissionColor", colorOut);
                    sensors[j, i].GetComponent<Renderer>().material.SetColor("_Color", colorOut);
                   sensor_spheres[j ,i].GetComponent<Renderer>().material.SetColor("_Color", colorOut);


                }
            }

            // One step per interval, whatever the frame rate.
            current_point++;

            //if max points is reached go back to 0
            if (current_point >= npoints)
            {
                // Wraps around so the recording loops without end.
                current_point = 0;
            }
        }
    }
}
