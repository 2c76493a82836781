// Runs the frames and delivers input and collisions, one action a line, and tells after each what the
// screen now shows: the scene loaded, the objects shown or hidden, the texts that changed.
// Where a thrown ring lands is the engine's physics, which is not rebuilt: the player says it (hit, miss,
// touch); the host never decides a landing by itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    readonly Dictionary<GameObject, (bool on, bool self, string text)> seen = new Dictionary<GameObject, (bool, bool, string)>();
    string sceneShown;
    GameObject atSpawn;

    public Host(string dataPath)
    {
        Engine.Reset();
        Application.dataPath = dataPath;
        Engine.Build = Scenes.Build;
        Engine.pending = "Main";
        Step();
    }

    public string Do(string line)
    {
        string[] w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        string said = "";
        switch (w[0])
        {
            case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Step(); break;
            case "key":
                Input.held.Add(Enum.Parse<KeyCode>(w[1]));
                Step();
                Input.held.Clear();
                break;
            case "type":
                InputField field = GameObject.Find(w[1])?.GetComponent<InputField>();
                if (field == null) said = "no input field " + w[1] + "\n"; else field.text = w.Length > 2 ? w[2] : "";
                Step();
                break;
            case "drag":
                Input.mousePosition = new Vector3(240, 100, 0);
                Input.mouseDown = true;
                Step();
                Input.mouseDown = false;
                Input.mousePosition += new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                Input.mouseUp = true;
                Step();
                Input.mouseUp = false;
                break;
            case "hit": said = Land(GameObject.Find("Shest" + w[1]), "Sound", "Point"); break;
            case "miss": said = Land(GameObject.FindWithTag("OnFlor"), "Torus", "Sound"); break;
            case "touch": said = Land(GameObject.FindWithTag(w[1]), "Point"); break;
            default: said = Press(line.Trim()); break;
        }
        return said + Screen();
    }

    // A button: the public method of a script on the active object of that name.
    string Press(string action)
    {
        int dot = action.LastIndexOf('.');
        GameObject g = dot > 0 ? GameObject.Find(action.Substring(0, dot)) : null;
        if (g == null) return "no active object for " + action + "\n";
        string method = action.Substring(dot + 1);
        MonoBehaviour script = g.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
        if (script == null) return "no method " + action + "\n";
        try { script.GetType().GetMethod(method, Type.EmptyTypes).Invoke(script, null); }
        catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        Step();
        return "";
    }

    // The thrown ring's parts with these tags enter the target's triggers.
    string Land(GameObject target, params string[] parts)
    {
        GameObject ring = GameObject.FindGameObjectsWithTag("Torus").FirstOrDefault(Thrown);
        if (ring == null) return "no ring in the air\n";
        if (target == null) return "no such target\n";
        foreach (GameObject part in Engine.Tree(ring).Where(p => parts.Contains(p.tag)).ToList()) Engine.Trigger(part, target, true);
        Step();
        return "";
    }

    static bool Thrown(GameObject ring)
    {
        Vector3 v = ring.GetComponent<Rigidbody>().velocity;
        return v.x != 0 || v.y != 0 || v.z != 0;
    }

    void Step()
    {
        string scene = Engine.Scene;
        Engine.Frame();
        if (Engine.Scene != scene) { atSpawn = null; Engine.Frame(); }
        // The spawn point's trigger: a waiting ring's Point is in it until the ring is thrown.
        GameObject spawn = GameObject.Find("Spawn");
        if (spawn == null) return;
        GameObject ring = GameObject.FindGameObjectsWithTag("Torus").FirstOrDefault(r => !Thrown(r));
        if (atSpawn != null && atSpawn != ring) Engine.Trigger(Engine.Tree(atSpawn).First(p => p.name == "Point"), spawn, false);
        if (ring != null && atSpawn != ring) Engine.Trigger(Engine.Tree(ring).First(p => p.name == "Point"), spawn, true);
        atSpawn = ring;
    }

    public string Screen()
    {
        var text = new StringBuilder();
        bool fresh = Engine.Scene != sceneShown;
        if (fresh)
        {
            text.AppendLine("scene " + Engine.Scene);
            sceneShown = Engine.Scene;
            seen.Clear();
        }
        var now = Engine.All().ToDictionary(g => g, g => (g.activeInHierarchy, g.activeSelf, State(g)));
        foreach (var (g, (on, self, shown)) in now)
        {
            GameObject up = g.transform.parent?.gameObject;
            bool known = seen.TryGetValue(g, out var was);
            bool upChanged = up != null && seen.TryGetValue(up, out var upWas) && upWas.on != now[up].Item1;
            if (!fresh && !known && on && up == null) text.AppendLine("+ " + g.name);
            if (known && (was.on != on && !upChanged || was.self != self && on))
                text.AppendLine((on ? "+ " : "- ") + Name(g));
            if (on && !string.IsNullOrEmpty(shown) && (known ? was.text != shown || !was.on : fresh && !shown.StartsWith("image")))
                text.AppendLine(Name(g) + ": " + shown);
        }
        seen.Clear();
        foreach (var pair in now) seen[pair.Key] = pair.Value;
        return text.ToString();
    }

    // What an object shows: its text, or its image's colour.
    static string State(GameObject g)
    {
        Image image = g.GetComponent<Image>();
        Color c = image?.color ?? default;
        return g.GetComponent<Text>()?.text ?? g.GetComponent<InputField>()?.text
            ?? (image == null ? null : image.enabled ? $"image {c.r:0.##} {c.g:0.##} {c.b:0.##} {c.a:0.##}" : "image off");
    }

    static string Name(GameObject g) => g.transform.parent == null ? g.name : g.transform.parent.gameObject.name + "/" + g.name;
}
