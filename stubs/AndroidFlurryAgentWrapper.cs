// Stand-in for Flurry analytics' Android wrapper, which FlurryEvents calls. There is no analytics
// service here: it keeps the events it is sent, in order, where a caller can read them.
using System.Collections.Generic;

public class AndroidFlurryAgentWrapper
{
    public static readonly AndroidFlurryAgentWrapper Instance = new AndroidFlurryAgentWrapper();

    public readonly List<string> events = new List<string>();

    public void pSetEventStr(string eventName) => events.Add(eventName);
    public void pSetEventKeyVal(string key, string value) => events.Add(key + ", " + value);
    public void pSetEventNameKeyVal(string eventName, string key, string value) => events.Add(eventName + ", " + key + ", " + value);
}
