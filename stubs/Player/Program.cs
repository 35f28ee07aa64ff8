// Stand-in for the Unity player: builds the boot scene (a GameObject carrying the tree's Start
// component) and runs frames until the program quits, or for the frame count given as argument.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
        GameObject boot = new GameObject("Start");
        boot.AddComponent<Start>();
        for (int i = 0; i < frames && !EngineLoop.quitRequested; i++)
        {
            EngineLoop.RunFrame();
            Thread.Sleep((int)(Time.deltaTime * 1000));
        }
        Console.WriteLine("[Player] stopped after " + Time.frameCount + " frames");
        return 0;
    }
}
