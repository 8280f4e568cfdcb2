// The start. Arguments: the screen's width and height (default 1080 1920). Standard input, a line
// each: a handler name to tap (PushStartBt, c043_pench, Icon_A, MoveLeft, ...), or "wait N" to run
// N frames. Quit or the end of input ends the run.
using System;
using UnityEngine;

var host = new Host(args.Length >= 2 ? int.Parse(args[0]) : 1080, args.Length >= 2 ? int.Parse(args[1]) : 1920);
host.Launch();
string line;
while (!Application.quitAsked && (line = Console.ReadLine()) != null)
{
    int view = g_root.ichi;
    host.Play(line);
    if (g_root.ichi != view)
    {
        Console.WriteLine("view " + g_root.ichi);
    }
}
