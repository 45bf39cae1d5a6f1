/*
 * Keeps a growable list of Electrode objects: SetElectrodes appends one item, and GetElectrodes
 * hands back the list itself, so any edit a caller makes changes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElectroList
{

    List<Electrode> electroList = new List<Electrode>();
    public List<Electrode> GetElectrodes()
    {
        return electroList;
    }
    public void SetElectrodes(Electrode single)
    {
        electroList.Add(single);
    }
}
