// Does the host's part: builds the Menu and House scenes in code, as Unity would load them, and turns
// typed commands into the player's input; after each command it prints what changed on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        // Runs until a script calls Application.Quit, which sets Engine.quit, or until the input
        // ends and ReadLine gives null.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        // Statics outlive a run, so without these resets a pause that left timeScale at zero, or
        // an earlier quit, would carry into the next start; Load(0) then builds the Menu scene.
        Time.timeScale = 1f;
        Engine.quit = false;
        Engine.scenes = new List<(string name, Action build)> { ("Menu", Menu), ("House", House) };
        Engine.Load(0);
    }

    // look TAG, press KEY, wait SECONDS, walk TAG, click Type.method [argument]
    public static void Run(string line)
    {
        // Splits off only the command word, so a tag such as "Washing Machine" stays whole in
        // rest; a bare "look" leaves rest null and clears the camera's target.
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : null;
        int frames = 1;
        // Snapshot taken before the command, so that only what it changes is printed.
        Dictionary<string, string> before = Screen();
        if (words[0] == "look")
        {
            Camera.main.target = rest == null ? null : Tagged(rest).GetComponent<Collider>();
        }
        else if (words[0] == "press")
        {
            // Engine.Frame clears the key at the end of one frame, so a press lasts exactly one
            // frame; Enum.Parse throws on a name that KeyCode lacks.
            Engine.key = Enum.Parse<KeyCode>(rest);
        }
        else if (words[0] == "wait")
        {
            // Each frame advances 100 ms of scaled time, so seconds times ten gives the count:
            // wait 1 is 10 frames and wait 41 is 410; the cast truncates, so wait 0.05 runs none.
            frames = (int)(float.Parse(rest) * 10);
        }
        else if (words[0] == "walk")
        {
            // Moves the Player object into the first object with that tag; its scripts hear
            // nothing unless that collider is a trigger.
            Engine.Walk(Engine.objects.First(o => o.name == "Player"), Tagged(rest).GetComponent<Collider>());
        }
        else if (words[0] == "click")
        {
            string[] call = rest.Split(' ', 2);
            string[] target = call[0].Split('.');
            // Takes the first component anywhere in the scene whose type name matches, so "click
            // LevelLoader.LoadLevel House" calls LoadLevel("House") on the LevelLoader; the method
            // must be public and gets the rest as one string argument, or none.
            Component script = Engine.objects.SelectMany(o => o.components).First(c => c.GetType().Name == target[0]);
            script.GetType().GetMethod(target[1]).Invoke(script, call.Length > 1 ? new object[] { call[1] } : null);
        }
        bool loaded = false;
        // The count is a minimum: while the last frame loaded a scene the loop goes on, so the new
        // scene always gets a frame of its own and its Start calls run before anything is printed.
        for (int i = 0; i < frames || loaded; i++)
        {
            loaded = Engine.Frame();
            if (loaded)
            {
                Console.WriteLine("scene " + Engine.scene);
                // The baseline is retaken right after a load, so the new scene's objects are
                // compared with their state as built.
                before = Screen();
            }
        }
        foreach (KeyValuePair<string, string> seen in Screen())
        {
            // Prints only new or changed entries; objects that vanished with a scene load are
            // never reported.
            if (!before.TryGetValue(seen.Key, out string old) || old != seen.Value)
            {
                Console.WriteLine(seen.Key + " " + seen.Value);
            }
        }
    }

    static GameObject Tagged(string tag)
    {
        return Engine.objects.First(o => o.tag == tag);
    }

    /// <summary>
    /// Keys are the object name plus "is", "says" or "state"; objects sharing a name overwrite each
    /// other, and the later one wins.
    /// </summary>
    static Dictionary<string, string> Screen()
    {
        Dictionary<string, string> seen = new Dictionary<string, string>();
        foreach (GameObject o in Engine.objects)
        {
            seen[o.name + " is"] = o.activeSelf ? "shown" : "hidden";
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                seen[o.name + " says"] = "\"" + text.text + "\"";
            }
            Animator anim = o.GetComponent<Animator>();
            if (anim != null)
            {
                seen[o.name + " state"] = anim.GetInteger("State").ToString();
            }
        }
        return seen;
    }

    static T Add<T>(string name) where T : Component
    {
        // The GameObject constructor registers the object in Engine.objects, so it is part of the
        // scene at once.
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Hidden(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    static void Menu()
    {
        Add<LevelLoader>("Menu");
    }

    // Scripts update in the order their objects are made: the player, then what it works, then the quests.
    static void House()
    {
        GameObject player = new GameObject("Player");
        ObjectDetection detection = player.AddComponent<ObjectDetection>();
        TransferManager transfer = player.AddComponent<TransferManager>();
        End end = player.AddComponent<End>();
        detection.nameText = Add<Text>("Tag");
        detection.transfer = transfer;

        List<Component> things = new List<Component>();
        foreach (string tag in new[] { "Door", "Drawer", "Oven", "Curtain", "Light", "Wardrobe", "Key Case", "Fridge", "Washing Machine", "Alarm", "Bag", "Television" })
        {
            GameObject thing = new GameObject(tag) { tag = tag };
            thing.AddComponent<BoxCollider>();
            thing.AddComponent<Function>().transferMng = transfer;
            // The script type is found from the tag without spaces, in the assembly holding Door:
            // "Key Case" gives KeyCase.
            things.Add(thing.AddComponent(typeof(Door).Assembly.GetType(tag.Replace(" ", ""))));
        }

        QuestManager qst = Add<QuestManager>("Quests");
        qst.alarmCompl = Hidden("Alarm done");
        qst.clothCompl = Hidden("Clothes done");
        qst.foodCompl = Hidden("Food done");
        qst.bagCompl = Hidden("Bag done");
        qst.keyCompl = Hidden("Keys done");
        qst.houseCompl = Hidden("House done");
        qst.end = new GameObject("Exit") { tag = "End" };
        qst.end.AddComponent<BoxCollider>();
        // Each script's fields wired as the editor would: the quests, its own animator, the lamp or the screen.
        foreach (Component thing in things)
        {
            foreach (FieldInfo field in thing.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (field.FieldType == typeof(QuestManager))
                {
                    field.SetValue(thing, qst);
                }
                else if (field.FieldType == typeof(Animator))
                {
                    field.SetValue(thing, thing.gameObject.AddComponent<Animator>());
                }
                else if (field.FieldType == typeof(GameObject))
                {
                    field.SetValue(thing, new GameObject(thing.tag == "Light" ? "Lamp" : "Screen"));
                }
            }
        }

        Timer timer = Add<Timer>("Timer");
        // Seconds per day; the tests expect day 0 to show 60 and day 1 to show 50.
        timer.timegallery = new float[] { 60, 50, 40, 30, 20, 10 };
        timer.timeTxt = Add<Text>("Time");
        LoadLevel loader = Add<LoadLevel>("Level loader");
        loader.loadingScreenObj = Hidden("Loading screen");
        loader.slider = Add<Slider>("Loading bar");
        Add<Pause>("Pause");
        end._anim = Add<Animator>("End panel");
        end.text1 = Add<Text>("Message");
        end.text2 = Add<Text>("Hint");
        end.one = new GameObject("HUD one");
        end.two = new GameObject("HUD two");
        end.qst = qst;
        end.time = timer;
        end.levelLoader = loader;
    }
}
