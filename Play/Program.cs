/*
 * Reads commands from standard input until it ends and, after each command that Command accepts,
 * prints Report's view of the scene. A command can load a scene, advance frames through
 * Scene.Frame, hold and release buttons through Input around those frames, or send a message to a
 * named object. Report also empties the played-sound list, so each report names only the sounds
 * played since the one before.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Console host: starts in the menu, reads one command a line and prints what the player would see
/// after each.
/// </summary>
public static class Program
{
    static readonly string[] buttons = { "qButton", "wButton", "eButton", "rButton", "enter", "ataque", "esquerda", "direita", "cima", "baixo", "backspace" };

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Load(Scenes.Menu);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Blank lines are skipped here because Command reads words[0], which a line of only
            // spaces does not have.
            if (line.Trim() == "")
            {
                continue;
            }
            if (Command(line))
            {
                Console.Write(Report());
            }
            else
            {
                Console.WriteLine($"unknown command: {line.Trim()}");
            }
        }
    }

    /// <summary>Runs one command; false, with nothing changed, when it is not one.</summary>
    public static bool Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 0;
        // A keyword with the wrong word count, or with a count that is not an integer, falls
        // through to the button check below. That check rejects it unless every word is a button
        // name.
        switch (words[0])
        {
            case "menu" when words.Length == 1:
                Scenes.Load(Scenes.Menu);
                return true;
            case "game" when words.Length == 1:
                Scenes.Load(Scenes.Game);
                return true;
            case "wait" when words.Length == 2 && int.TryParse(words[1], out frames):
                Frames(frames);
                return true;
            case "hold" when words.Length == 3 && buttons.Contains(words[1]) && int.TryParse(words[2], out frames):
                // words[1..2] is a one-element array holding just the button. For example, "hold
                // direita 50" holds it for 50 frames, and Press then runs one more frame with it
                // released.
                Press(words[1..2], frames);
                return true;
            case "send" when words.Length == 3:
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine($"no object named {words[1]}");
                }
                else
                {
                    target.SendMessage(words[2]);
                }
                return true;
        }
        // Any other line must be button names only, such as "qButton eButton", which are held
        // together for one frame.
        if (!words.All(buttons.Contains))
        {
            return false;
        }
        Press(words, 1);
        return true;
    }

    /// <summary>Holds the buttons for that many frames, then runs one frame with them up.</summary>
    static void Press(string[] names, int frames)
    {
        foreach (string name in names)
        {
            Input.Hold(name);
        }
        // The first of these frames sees the buttons go down, since Input.Hold marks a newly held
        // button as down until that frame ends.
        Frames(frames);
        foreach (string name in names)
        {
            Input.Release(name);
        }
        Frames(1);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Scene.Frame();
        }
    }

    public static string Report()
    {
        // Time is frames times the fixed step, so frame 50 prints 1.00 s.
        var report = new StringBuilder($"frame {Time.frameCount}, time {Time.frameCount * Time.deltaTime:0.00} s\n");
        GameObject ship = GameObject.Find("Dragon"), bar = GameObject.Find("barOfEnergy"), camera = GameObject.Find("Main Camera");
        if (ship != null)
        {
            Dragon dragon = ship.GetComponent<Dragon>();
            report.Append($"ship {Position(ship)}\n");
            report.Append($"campoA {dragon.campoA}, campoB {dragon.campoB}, campo {dragon.campo}; ");
            report.Append($"animA {dragon.animA.GetInteger("campoA")}, animB {dragon.animB.GetInteger("campoB")}, guria {dragon.animGuria.GetInteger("guria")}\n");
        }
        if (bar != null)
        {
            report.Append($"energy {bar.GetComponent<Slider>().value}, Fill {(bar.GetComponent<barOfEnergy>().barToDisable.activeSelf ? "shown" : "hidden")}\n");
        }
        if (camera != null)
        {
            report.Append($"camera {Position(camera)}\n");
        }
        report.Append($"sounds: {string.Join(", ", AudioSource.played.Select(source => source.gameObject.name))}\n");
        AudioSource.played.Clear();
        // The energy bar is not excluded, so it appears again in this list.
        foreach (GameObject other in Scene.Objects.Except(new[] { ship, camera }))
        {
            float angle = other.transform.rotation.eulerAngles.z;
            report.Append($"  {other.name} {Position(other)}{(angle != 0 ? $" rotation {angle:0.#}" : "")}\n");
        }
        return report.ToString();
    }

    static string Position(GameObject target) => $"({target.transform.position.x:0.##}, {target.transform.position.y:0.##})";
}
