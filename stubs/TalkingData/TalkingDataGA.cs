// Stand-in for the TalkingData game analytics SDK: prints each call instead of sending it.
using System;
using System.Collections.Generic;

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId)
    {
        Console.WriteLine("TalkingData OnStart " + appId + " " + channelId);
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
        List<string> values = new List<string>();
        foreach (KeyValuePair<string, object> parameter in parameters)
            values.Add(parameter.Key + "=" + parameter.Value);
        Console.WriteLine("TalkingData OnEvent " + actionId + " " + string.Join(" ", values));
    }
}
