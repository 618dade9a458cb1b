/*
 * Asset that holds recipe names and returns one by index, or an empty string when the array is
 * null or the index is at or past its end.
 */
using System;
using UnityEngine;


//</d> Объект для базы данных
public class DB_Helper : ScriptableObject
{
    public string[] recipesNames; 

    public string GetName(int i)
    {
        if (recipesNames != null && i < recipesNames.Length)
        {
            return recipesNames[i];
        }
        else
        {
            return String.Empty;
        }
    }

}
