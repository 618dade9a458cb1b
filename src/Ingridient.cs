using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An item: ingredient, dish or tool, on its prefab.
/// </summary>
public class Ingridient : MonoBehaviour
{
    // Lowercase without spaces, as storage bins compare it.
    public string _name;
    public string publicName;
    public Sprite icon;
    // The tool it is made at; empty when it needs none.
    public string instrument = string.Empty;
    // What it is made of.
    public List<string> receipt = new List<string>();

    [SerializeField]
    float orderTime;

    // How long an order of it stays open, in seconds.
    public float OrderTime()
    {
        return orderTime;
    }
}
