using System;
using System.Globalization;
using UnityEngine;

// Starts at level 0 on a WIDTH x HEIGHT screen (800 x 1280 unless given) and runs the commands
// on standard input, one a line, until the input or the program ends.
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Start(args.Length > 1 ? int.Parse(args[0]) : 800, args.Length > 1 ? int.Parse(args[1]) : 1280);
        string line;
        while (PlayerLoop.running && (line = Console.ReadLine()) != null)
            Run(line);
    }

    // tap X Y, touch PHASE X Y [PHASE X Y], key NAME, wait SECONDS, show.
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words.Length > 0 ? words[0] : "")
        {
            case "tap":
                PlayerLoop.Frame(tap: new Vector2(Number(1), Number(2)));
                break;
            case "touch":
                var touches = new Touch[(words.Length - 1) / 3];
                for (int i = 0; i < touches.Length; i++)
                    touches[i] = new Touch { phase = Enum.Parse<TouchPhase>(words[1 + 3 * i], true), position = new Vector2(Number(2 + 3 * i), Number(3 + 3 * i)) };
                PlayerLoop.Frame(touches: touches);
                break;
            case "key":
                PlayerLoop.Frame(key: Enum.Parse<KeyCode>(words[1], true));
                break;
            case "wait":
                for (int frames = (int)Math.Round(Number(1) * 30); frames > 0 && PlayerLoop.running; frames--)
                    PlayerLoop.Frame();
                break;
            case "show":
                Console.Write(PlayerLoop.Describe());
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }
}
