// Stand-in for the analytics service: it prints each event.
using System;

public class Analytics
{
    public static Analytics instance = new();

    public void LogEvent(string name)
    {
        Console.WriteLine("Analytics: " + name);
    }
}
