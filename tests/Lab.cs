using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One start of the player, as a new process would have it: the project's statics at their
/// first values, PlayerPrefs in a file of the test's own, the server setting on this machine (by
/// default a port where nothing listens), and what the program prints kept.</summary>
public sealed class Lab : IDisposable
{
    public readonly Player Player;
    public readonly string Prefs;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    static readonly Dictionary<FieldInfo, object> firstValues = new Dictionary<FieldInfo, object>();

    /// <summary>Notes the project's statics as the assembly first has them, before any test runs.</summary>
    [ModuleInitializer]
    internal static void NoteFirstValues()
    {
        foreach (var type in typeof(control).Assembly.GetTypes())
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = f.GetValue(null);
    }

    public Lab(string prefs = null, string server = "http://127.0.0.1:9")
    {
        foreach (var f in firstValues) f.Key.SetValue(null, f.Value);
        usermessage.server = server;
        Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "lab-prefs-" + Guid.NewGuid() + ".txt");
        Environment.SetEnvironmentVariable("LAB_PREFS", Prefs);
        Console.SetOut(output);
        Player = new Player();
    }

    /// <summary>Runs the commands and gives what the last one shows.</summary>
    public string Run(params string[] commands)
    {
        string shown = "";
        foreach (var c in commands) shown = Player.Run(c);
        return shown;
    }

    /// <summary>The lab (scene 3) in gamepad mode, as the main menu's 手柄 leaves it, with the lab
    /// menu's entries chosen in turn.</summary>
    public static Lab Gamepad(params string[] menuChoices)
    {
        var lab = new Lab();
        control.type_interact = 2;
        lab.Run("load 3", "frames 2");
        lab.Press(menuChoices);
        return lab;
    }

    /// <summary>Gamepad confirms (control.type_interact 2) of the colliders in turn.</summary>
    public void Press(params string[] colliders)
    {
        foreach (var c in colliders) Run("look " + c, "key JoystickButton0", "frames 1");
    }

    public string Output { get { return output.ToString(); } }

    public T Script<T>()
    {
        return Engine.objects.SelectMany(o => o.Components).OfType<T>().First();
    }

    public void Dispose() { Console.SetOut(console); }
}
