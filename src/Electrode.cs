/*
 * A plain data holder that pairs a name string with one float value.
 */
using UnityEngine;

public class Electrode{
    public string name;
    public float value;
}
