// The start: a short console program doing the host's part. It registers the four scenes, fills each
// script's unset public engine-object fields with the scene's object of that name, as the scene file
// would, loads scene 0 and runs the commands of the design, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;

/// <summary>
/// Hosts the scene scripts. It builds the registered scenes and answers command lines by driving
/// Engine and Input, and by reading and calling script members through reflection.
/// </summary>
public class Player
{
    /// <summary>
    /// Non-component assets made for unset fields, keyed by type name and field name: a Material
    /// field named wire is stored under "Material:wire". Scene clears the cache, so fields of one
    /// scene with the same type and name share one object, and the next scene gets fresh ones.
    /// </summary>
    readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

    public Player()
    {
        // Each builder runs when Engine.Load reaches its index. Every On call in it finishes
        // before Scene runs, so a field can be resolved to an object added by any group of the
        // same scene.
        Engine.Register(0, () => Scene(On("login", typeof(login), typeof(know), typeof(Logintomenu), typeof(DebugClicker))));
        Engine.Register(1, () => Scene(On("menu", typeof(MainMenu), typeof(Mainmenu), typeof(Menutologin), typeof(heart))));
        Engine.Register(2, () => Scene(On("guide", typeof(LabGuideController), typeof(Scimenu))));
        Engine.Register(3, () =>
        {
            List<MonoBehaviour> follow = On("cameramove", typeof(cameramove));
            ((cameramove)follow[0]).maincamera = Object("camera1");   // the camera the head tracking turns
            Scene(On("person", typeof(CircuitLabController), typeof(gyroscope)),
                On("testspeech", typeof(testspeech)), On("playermove", typeof(playermove)), On("view", typeof(view)),
                On("KeyboardMover", typeof(KeyboardMover)), follow, On("scroll_view", typeof(scroll_view)),
                On("WaveLineDrawer", typeof(WaveLineDrawer)), On("export", typeof(export)), On("teststatic", typeof(teststatic)));
        });
        // Reset clears quit, input and the time scale before the first load, so each Player starts
        // like a freshly started device at scene 0.
        Engine.Reset();
        Engine.Load(0);
    }

    static IEnumerable<MonoBehaviour> Scripts()
    {
        // Covers inactive objects and disabled scripts too, unlike the engine's frame loop. The
        // result is a list taken now, so a scene load while a caller walks it does not change it.
        return Engine.objects.SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList();
    }

    GameObject Object(string name)
    {
        // An exact name match is needed, and the first match wins. A missing name gives a new
        // GameObject of that name, so this never returns null.
        return Engine.objects.Find(o => o.name == name) ?? new GameObject(name);
    }

    List<MonoBehaviour> On(string name, params Type[] scripts)
    {
        GameObject o = Object(name);
        // The scripts are added to one object and returned in the order given, so a caller can
        // pick one by index, as the scene 3 builder does with cameramove.
        return scripts.Select(t => (MonoBehaviour)o.AddComponent(t)).ToList();
    }

    /// <summary>
    /// For each script, each public instance field is filled by name through Resolve when its type
    /// is an engine object and its value is still null. Private fields, fields already set and
    /// non-engine types are left alone.
    /// </summary>
    void Scene(params List<MonoBehaviour>[] groups)
    {
        assets.Clear();
        foreach (var script in groups.SelectMany(g => g))
            foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && f.GetValue(script) == null)
                    f.SetValue(script, Resolve(f.FieldType, f.Name));
    }

    /// <summary>
    /// A GameObject field gets the object named like the field. A Component field gets that
    /// component type from the named object, through GetComponent made generic at run time, because
    /// the type is only known then. Any other engine type is built with its parameterless
    /// constructor, named after the field and cached.
    /// </summary>
    UnityEngine.Object Resolve(Type type, string name)
    {
        if (type == typeof(GameObject)) return Object(name);
        if (typeof(Component).IsAssignableFrom(type))
            return (UnityEngine.Object)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(Object(name), null);
        string key = type.Name + ":" + name;
        if (!assets.ContainsKey(key))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            assets[key] = asset;
        }
        return assets[key];
    }

    /// <summary>
    /// Scripts are searched in Scripts order for a field of that name, public or not, instance or
    /// static. The first script that has one becomes the owner; for a static field GetValue ignores
    /// the owner. When no script has the field, both results are null.
    /// </summary>
    static FieldInfo Field(string name, out object owner)
    {
        foreach (var s in Scripts())
        {
            FieldInfo f = s.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (f != null) { owner = s; return f; }
        }
        owner = null;
        return null;
    }

    /// <summary>
    /// Text, InputField and Camera are components too, so they are tested before the general
    /// Component case, which shows the object the component sits on.
    /// </summary>
    static string Show(object value)
    {
        if (value is Text t) return t.text;
        if (value is InputField i) return i.text;
        if (value is Camera c) return Show(c.gameObject) + " fieldOfView=" + c.fieldOfView.ToString(CultureInfo.InvariantCulture) + " orthographicSize=" + c.orthographicSize.ToString(CultureInfo.InvariantCulture);
        if (value is Component k) return Show(k.gameObject);
        if (value is GameObject o)
        {
            Transform tr = o.transform;
            string s = o.name + " active=" + o.activeSelf + " position=" + tr.position + " rotation=" + tr.eulerAngles;
            Text text = o.GetComponent<Text>();
            if (text.text != "") s += " text=" + text.text;
            Material m = o.GetComponent<Renderer>().material;
            if (m != null) s += " material=" + m.name;
            return s;
        }
        if (value is UnityEngine.Object u) return u.name;
        // The invariant culture makes 0.5 print as 0.5 and not 0,5 on a machine that uses a comma
        // as the decimal separator.
        if (value is float f) return f.ToString(CultureInfo.InvariantCulture);
        return value == null ? "null" : value.ToString();
    }

    /// <summary>Runs one command line and gives what it shows ("" for none).</summary>
    public string Run(string line)
    {
        // Only the first space splits, so rest keeps its spaces: "type box a b" gives command
        // "type" and rest "box a b".
        string[] words = line.Trim().Split(' ', 2);
        string command = words[0], rest = words.Length > 1 ? words[1] : "";
        switch (command)
        {
            case "":
                return "";
            case "frames":
                // Runs n frames but stops early once a script or a quit sets quit. A count of zero
                // or less runs none.
                for (int n = int.Parse(rest); n > 0 && !Engine.quit; n--) Engine.Frame();
                return "";
            case "look":
                Engine.look = rest == "" ? null : Object(rest);
                return "";
            case "key":
                // key holds the key for the next frame only, while hold keeps it down until
                // release. Enum.Parse here is case-sensitive, so the name must match a KeyCode
                // member exactly, as in "A".
                Input.Press(Enum.Parse<KeyCode>(rest));
                return "";
            case "hold":
                Input.Hold(Enum.Parse<KeyCode>(rest));
                return "";
            case "release":
                Input.Release(Enum.Parse<KeyCode>(rest));
                return "";
            case "axis":
                // The axis name may contain spaces, so the last space separates it from the value:
                // "Mouse X 0.5" sets axis "Mouse X" to 0.5.
                int cut = rest.LastIndexOf(' ');
                Input.SetAxis(rest.Substring(0, cut), float.Parse(rest.Substring(cut + 1), CultureInfo.InvariantCulture));
                return "";
            case "type":
                string[] parts = rest.Split(' ', 2);
                object holder;
                // The first word names a field found as Field finds it; the rest becomes the text
                // of the InputField that field holds, or empty text when nothing follows.
                FieldInfo field = Field(parts[0], out holder);
                if (field == null) return "no field " + parts[0];
                ((InputField)field.GetValue(holder)).text = parts.Length > 1 ? parts[1] : "";
                return "";
            case "click":
                string[] button = rest.Split('.');
                string method = button[button.Length - 1];
                // A plain name picks the first script that declares a public parameterless method
                // of that name, while "X.Y" limits the search to scripts whose type is named X.
                // DeclaredOnly keeps inherited methods from matching.
                MonoBehaviour target = Scripts().FirstOrDefault(s => (button.Length == 1 || s.GetType().Name == button[0])
                    && s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null);
                if (target == null) return "no button " + rest;
                try { target.GetType().GetMethod(method, Type.EmptyTypes).Invoke(target, null); }
                catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
                // A scene load the called method asked for happens at once, as it would at the end
                // of a frame, so the next command already sees the new scene.
                Engine.ApplyPendingLoad();
                return "";
            case "say":
                var speech = Scripts().OfType<testspeech>().FirstOrDefault();
                if (speech == null) return "no testspeech";
                // The text goes to the first testspeech script's speech method in place of a
                // recognition result from the device.
                speech.speech(rest);
                return "";
            case "network":
                // Anything but exactly "on" turns the network off, which usermessage.net_condition
                // then reports as 0.
                Engine.networkOn = rest == "on";
                return "";
            case "gyro":
                // Takes three Euler angles in degrees, such as "0 90 0". SetGyro turns them into
                // an attitude, and from then on the device reports a gyroscope.
                float[] e3 = rest.Split(' ').Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                Input.SetGyro(new Vector3(e3[0], e3[1], e3[2]));
                return "";
            case "load":
                Engine.Load(int.Parse(rest));
                return "";
            case "show":
                object owner;
                FieldInfo shown = Field(rest, out owner);
                // A script field of that name wins over a scene object of the same name. The
                // object list is searched only when no script has the field.
                if (shown != null) return Show(shown.GetValue(owner));
                GameObject named = Engine.objects.Find(o => o.name == rest);
                return named == null ? "no " + rest : Show(named);
            case "lines":
                // Prints one line per active drawn VectorLine: its name, its point count, then the
                // x and y ranges of its points to four decimals. A line with no points shows 0..0
                // instead of calling Min on nothing.
                return string.Join("\n", VectorLine.drawn.Where(l => l.active).Select(l => string.Format(CultureInfo.InvariantCulture,
                    "{0} {1} x {2:0.####}..{3:0.####} y {4:0.####}..{5:0.####}", l.name, l.points3.Count,
                    l.points3.Count == 0 ? 0 : l.points3.Min(p => p.x), l.points3.Count == 0 ? 0 : l.points3.Max(p => p.x),
                    l.points3.Count == 0 ? 0 : l.points3.Min(p => p.y), l.points3.Count == 0 ? 0 : l.points3.Max(p => p.y))));
            case "gui":
                // These are the labels drawn by OnGUI in the last frame. The engine clears them
                // before each OnGUI pass.
                return string.Join("\n", Engine.labels);
            case "scene":
                return Engine.activeScene.ToString();
            case "quit":
                Engine.quit = true;
                return "";
            default:
                return "unknown command " + command;
        }
    }

    /// <summary>
    /// Reads commands until input ends or quit is set, and prints only non-empty answers, so silent
    /// commands leave no blank output lines.
    /// </summary>
    static void Main()
    {
        var player = new Player();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string shown = player.Run(line);
            if (shown != "") Console.WriteLine(shown);
        }
    }
}
