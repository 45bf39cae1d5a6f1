using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the objects of a scene in code, as a Unity scene holds them, and fills inspector fields.
/// </summary>
public static class Scene
{
    public static readonly string[] sensor_names = new sceneManager().sensor_names;

    /// <summary>
    /// Every object made here, in order, for printing what the scene shows.
    /// </summary>
    public static readonly List<GameObject> objects = new List<GameObject>();

    public static GameObject Child(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        objects.Add(child);
        return child;
    }

    /// <summary>
    /// Target1-6 / bakeBrain1-6 / each electrode and its sphere (NAME + "S"), each with a MeshRenderer.
    /// Returns the Targets.
    /// </summary>
    public static GameObject[] Brains(Transform parent)
    {
        GameObject[] targets = new GameObject[sceneManager.nbrains];
        for (int n = 1; n <= sceneManager.nbrains; n++)
        {
            targets[n - 1] = Child(parent, "Target" + n);
            Transform bake = Child(targets[n - 1].transform, "bakeBrain" + n).transform;
            foreach (string name in sensor_names)
            {
                Child(bake, name).AddComponent<MeshRenderer>();
                Child(bake, name.ToUpper() + "S").AddComponent<MeshRenderer>();
            }
        }
        return targets;
    }

    /// <summary>
    /// Puts values into the marker's series field named after the electrode plus A, case ignored.
    /// </summary>
    public static void Fill(MonoBehaviour marker, string electrode, double[] values)
    {
        marker.GetType().GetField(electrode + "A", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
            .SetValue(marker, values);
    }

    public static string Path(Transform t)
    {
        return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
    }
}
