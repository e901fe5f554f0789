using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's commands as its Main does and returns what the program printed.
static class Host
{
    public static string Start(int width = 800, int height = 1280)
    {
        Scenes.Start(width, height);
        return Run("wait 4");
    }

    public static string Run(params string[] lines)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (var line in lines)
                Program.Run(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static mascaras Editor => (mascaras)GameObject.Find("mascaras").GetComponent("mascaras");

    public static Transform Part(int mask, int part) => Editor.mascara[mask].transform.GetChild(part);
}
