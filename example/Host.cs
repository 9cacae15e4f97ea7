// The host's input and output, as Unity's UI and physics would deliver them. Each line is one frame:
//   OBJECT METHOD [ARG]  sends METHOD to the active object of that name: a click, or a contact.
//                        ARG is a number if it parses, else the collider of the active object of that
//                        name, else of the first active object of that tag whose collider is on; a
//                        Collider2D for a 2D message. A contact with a collider that is off does not happen.
//   wait SECONDS         runs frames for that long.
// After each line: +name / -name for each object switched on or off, name: text for each Text that
// changed, and the timeScale when it changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public const float FrameSeconds = 0.1f;

    static Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    static Dictionary<Text, string> texts = new Dictionary<Text, string>();
    static float timeScale;

    public static void Line(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            for (long frames = (long)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / FrameSeconds); frames > 0; frames--)
                Engine.RunFrame(FrameSeconds);
        }
        else if (words.Length == 2 || words.Length == 3)
        {
            Send(words);
            Engine.RunFrame(FrameSeconds);
        }
        else
        {
            Console.WriteLine("? OBJECT METHOD [ARG] or wait SECONDS");
        }
        Show();
    }

    static void Send(string[] words)
    {
        var target = GameObject.Find(words[0]);
        if (target == null)
            Console.WriteLine("no active object " + words[0]);
        else if (words.Length == 2)
            target.SendMessage(words[1]);
        else if (float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
            target.SendMessage(words[1], number);
        else if (words[1].EndsWith("2D"))
            Contact<Collider2D>(target, words[1], words[2]);
        else
            Contact<Collider>(target, words[1], words[2]);
    }

    static void Contact<T>(GameObject target, string message, string other) where T : Behaviour
    {
        var collider = GameObject.Find(other)?.GetComponent<T>()
            ?? Engine.objects.Where(o => o.tag == other && o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null && c.enabled);
        if (collider == null)
            Console.WriteLine("no collider " + other);
        else if (!collider.enabled || target.GetComponent<T>()?.enabled == false)
            Console.WriteLine("no contact: a collider is off");
        else
            target.SendMessage(message, collider);
    }

    static void Show()
    {
        var shownBefore = shown;
        var textsBefore = texts;
        float timeScaleBefore = timeScale;
        Remember();
        foreach (var (obj, was) in shownBefore)
            if (was && !(shown.TryGetValue(obj, out bool on) && on))
                Console.WriteLine("-" + obj.name);
        foreach (var (obj, on) in shown)
            if (on && !(shownBefore.TryGetValue(obj, out bool was) && was))
                Console.WriteLine("+" + obj.name);
        foreach (var (text, now) in texts)
            if (!textsBefore.TryGetValue(text, out string before) || before != now)
                Console.WriteLine(text.gameObject.name + ": " + now);
        if (timeScale != timeScaleBefore)
            Console.WriteLine("timeScale " + timeScale);
    }

    /// <summary>What is on screen now becomes what the next line's changes are measured from.</summary>
    public static void Remember()
    {
        shown = Engine.objects.ToDictionary(o => o, o => o.activeSelf);
        texts = Texts().ToDictionary(t => t, t => t.text);
        timeScale = Time.timeScale;
    }

    static IEnumerable<Text> Texts()
    {
        return Engine.objects.Select(o => o.GetComponent<Text>()).Where(t => t != null);
    }
}
