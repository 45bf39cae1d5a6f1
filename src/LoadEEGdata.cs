using System;
using UnityEngine;

/// <summary>
/// Loads the EEG colour samples of all brains from Resources/EEGdata.csv, one sample a line:
/// point,brain,electrode,r,g,b (electrode in sceneManager.sensor_names order, channels 0-255).
/// </summary>
public class LoadEEGdata : MonoBehaviour
{
    /// <summary>
    /// Indexed [point, brain, electrode]; what no line names stays 0.
    /// </summary>
    public static int[,,] arrayBrainR;
    public static int[,,] arrayBrainG;
    public static int[,,] arrayBrainB;

    void Awake()
    {
        arrayBrainR = new int[sceneManager.npoints, sceneManager.nbrains, sceneManager.nsensors];
        arrayBrainG = new int[sceneManager.npoints, sceneManager.nbrains, sceneManager.nsensors];
        arrayBrainB = new int[sceneManager.npoints, sceneManager.nbrains, sceneManager.nsensors];

        TextAsset data = (TextAsset)Resources.Load("EEGdata");
        foreach (string line in data.text.Split('\n'))
        {
            if (line.Trim() == "")
                continue;
            int[] v = Array.ConvertAll(line.Split(','), int.Parse);
            arrayBrainR[v[0], v[1], v[2]] = v[3];
            arrayBrainG[v[0], v[1], v[2]] = v[4];
            arrayBrainB[v[0], v[1], v[2]] = v[5];
        }
    }
}
