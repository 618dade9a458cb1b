/*
 * Forwards analytics events to the Flurry Android wrapper and logs each one to the Unity console
 * in green rich text. The instance is created lazily, so callers never need this component placed
 * in a scene.
 */
using UnityEngine;

//</d> Передача события во Flurry
public class FlurryEvents : MonoBehaviour
{
    private static FlurryEvents instance;
    public static FlurryEvents Instance
    {
        get
        {
            // The first access builds a GameObject that carries this component and marks it to
            // survive scene loads, so later accesses reuse the same object.
            if (instance == null)
            {
                GameObject pgo = new GameObject("FlurryEvents");
                pgo.AddComponent<FlurryEvents>();
                instance = pgo.GetComponent<FlurryEvents>();
                DontDestroyOnLoad(pgo);
            }
            return instance;
        }
    }

    public void StringEvent(string s)
    {
        AndroidFlurryAgentWrapper.Instance.pSetEventStr(s);
        Debug.Log(string.Concat("<color=green><b>Flurry event:</b> ", s, "</color>"));
    }

    public void StringKeyEvent(string key, string val)
    {
        AndroidFlurryAgentWrapper.Instance.pSetEventKeyVal(key, val);
        Debug.Log(string.Concat("<color=green><b>Flurry event:</b> ", key, ", ", val, "</color>"));
    }

    public void StringKeyValueEvent(string s, string key, string val)
    {
        AndroidFlurryAgentWrapper.Instance.pSetEventNameKeyVal(s, key, val);
        Debug.Log(string.Concat("<color=green><b>Flurry event:</b> ", s, ", ", key, ", ", val, "</color>"));
    }

}
