/*
 * Declares colormapper5's input series, one public double array per electrode, left null until
 * something fills it; Scene.Fill does that by reflection, setting the public field whose name is
 * the electrode plus A, matched without regard to case.
 */
using UnityEngine;

/// <summary>
/// The inspector-filled series, one per electrode, and the one that Start picks by the marker's name.
/// </summary>
public partial class colormapper5 : MonoBehaviour
{
    /// <summary>
    /// Scene.Fill ignores case, so the electrode name Fp1 reaches this lower-case field.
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
    /// <summary>
    /// AF3A and O2A are checked by the tests against AF7A and CP4A filled on the same marker: the
    /// marker must light from its own series.
    /// </summary>
    public double[] AF3A;
    public double[] O2A;

    /// <summary>
    /// Private, so Scene.Fill, which matches only public instance fields, cannot set it.
    /// </summary>
    private double[] electrodedata;
}
