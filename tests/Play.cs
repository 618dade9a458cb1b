using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The engine stand-in is one process-wide world, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Plays the example as a player would, and reads what it shows.
static class Play
{
    public static void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
    }

    // Free mode from the menu, with the prefs that were saved before.
    public static void FreeMode(Action savedPrefs = null)
    {
        Host.Start();
        savedPrefs?.Invoke();
        Run("click MenuManager OpenModeSelect", "click ModeSelect SelectFreeMode");
    }

    public static GameObject Find(string path) => Host.Find(path);
    public static bool Active(string path) => Host.Find(path).activeSelf;
    public static string Text(string path) => Host.Find(path).GetComponent<Text>().text;
    public static string Sprite(string path) => Host.Find(path).GetComponent<Image>().sprite?.name;
    public static string Held() => Host.Find("Hands").transform.Cast<Transform>().Select(t => t.gameObject.name).SingleOrDefault();
    public static string LastEvent() => AndroidFlurryAgentWrapper.Instance.events.Last();

    public static string Output(Action act)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { act(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }
}
