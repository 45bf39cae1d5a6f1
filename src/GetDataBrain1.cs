/*
 * Start copies brain 0's colour values from the LoadEEGdata arrays into one RGB array per
 * electrode, with each array holding sceneManager.npoints samples in time order.
 */
using System.Collections.Generic;
using UnityEngine;

public class GetDataBrain1 : MonoBehaviour
{
    public static double[,] brain1data;
    
    /// <summary>
    /// The list is static and only appended to, so each Start call adds another
    /// sceneManager.nsensors arrays; entry [e][t] holds electrode e at sample t.
    /// </summary>
    public static List<RGB[]> electodeDataList = new List<RGB[]>();
    void Start()
    {
        //for every electrode / every time
        for (int electrode = 0; electrode < sceneManager.nsensors; electrode++) {
            RGB[] rGBElectrodeList = new RGB[sceneManager.npoints];

            for (int time = 0; time < sceneManager.npoints; time++) {
                RGB rGB = new RGB();
                // Index order is [sample, brain, electrode], as sceneManager also uses, and 0
                // picks the first brain.
                rGB.r = LoadEEGdata.arrayBrainR[time, 0, electrode];
                rGB.g = LoadEEGdata.arrayBrainG[time, 0, electrode];
                rGB.b = LoadEEGdata.arrayBrainB[time, 0, electrode];
                rGBElectrodeList[time] = rGB;
            }
            electodeDataList.Add(rGBElectrodeList);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
