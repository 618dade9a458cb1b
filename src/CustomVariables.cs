/*
 * Serializable pair of a name and a float value, editable in the Unity inspector.
 */
using UnityEngine;

[System.Serializable]
public class CustomVariables
{
    public string name;
    public float value;
}
