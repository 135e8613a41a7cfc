// The start, doing the engine's part: it builds one scene and plays the lines typed (README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Objects that get an AudioSource; a name with no object yet gets a new empty object, and the
    /// status line reports which of them are playing.
    /// </summary>
    static readonly string[] sources = { "Applause", "scream_trigger", "WindSound", "WoodSound", "Wind_1" };
    static readonly string[] letters = { "A", "B", "C" };
    /// <summary>
    /// One object per MonoBehaviour type, filled by Build; Main sends each of them Update on a key
    /// line.
    /// </summary>
    static GameObject[] triggers;

    // Each script in src/ on its own trigger object, named after the script.
    public static void Build()
    {
        // Each object takes its script type's name, which the Find calls below and the typed lines
        // rely on.
        triggers = typeof(Program).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
            .Select(t => { var o = new GameObject(t.Name); o.AddComponent(t); return o; }).ToArray();
        foreach (var name in sources)
            (GameObject.Find(name) ?? new GameObject(name)).AddComponent<AudioSource>();
        GameObject.Find("WindForce").AddComponent<Rigidbody>().GetComponent<WindForce>().thrust = 5;
        GameObject.Find("ObjectDisappear").GetComponent<ObjectDisappear>().letters = letters.Select(n => new GameObject(n)).ToArray();
        // The tag lets scripts tell the Player from Box, which carries a Collider with the default
        // tag.
        new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
        new GameObject("Box").AddComponent<Collider>();
        // Start is sent only after the whole scene above exists.
        foreach (var trigger in triggers)
            Engine.Send(trigger, "Start");
    }

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A blank line gives no words, matches no case, and still prints a status line.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (words.FirstOrDefault())
                {
                    case "key":
                        // Set for a single Update round and cleared after it, so one key line
                        // counts for one frame.
                        Input.anyKey = true;
                        foreach (var trigger in triggers)
                            Engine.Send(trigger, "Update");
                        Input.anyKey = false;
                        break;
                    case "enter": case "stay": case "exit":
                        // An optional third word names the other collider, as in "stay WindForce
                        // Box"; without it the Player is used.
                        var who = GameObject.Find(words.Length > 2 ? words[2] : "Player").GetComponent<Collider>();
                        // For example "exit" becomes "OnTriggerExit"; a missing second word throws
                        // and is reported below.
                        Engine.Send(GameObject.Find(words[1]), "OnTrigger" + char.ToUpper(words[0][0]) + words[0][1..], who);
                        break;
                    case "wait":
                        // The invariant culture makes "0.5" parse the same on any locale.
                        Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message); // as in the engine, the game goes on
            }
            // A letter drops out of the list once it is inactive, because Find skips inactive
            // objects.
            Console.WriteLine("level: " + Application.loadedLevelName
                + " | playing: " + string.Join(", ", sources.Where(n => GameObject.Find(n).GetComponent<AudioSource>().isPlaying))
                + " | force: " + GameObject.Find("WindForce").GetComponent<Rigidbody>().force
                + " | letters: " + string.Join(", ", letters.Where(n => GameObject.Find(n) != null)));
        }
    }
}
