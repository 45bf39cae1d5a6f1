/*
 * Holds one colour as three integer channels, which GetDataBrain1 fills from LoadEEGdata.
 */
using UnityEngine;

public class RGB
{
    public int r, g, b;
}
