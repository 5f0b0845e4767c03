using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game, as the example makes it: the Menu scene and typed commands.
/// </summary>
public class Play
{
    private readonly StringWriter _screen = new StringWriter();
    private readonly Host _host;

    /// <summary>
    /// The player's log (standard error) of this run.
    /// </summary>
    public readonly StringWriter Log = new StringWriter();

    public Play(string prefsFile = null)
    {
        Console.SetError(Log);
        PlayerPrefs.Open(prefsFile);
        Input.acceleration = new Vector3(0f, 0f, 0f);
        MovePlayer.Score = 0f;
        MovePlayer.SpeedPlay = 0.14f;
        Pause.IsTruePause = false;
        Drop.IsTrueDrop = false;
        TrueTerrain.IsTrueTerrain = false;
        Host.Start();
        _host = new Host(_screen);
    }

    /// <summary>
    /// Runs the commands and returns what they printed.
    /// </summary>
    public string Do(params string[] commands)
    {
        _screen.GetStringBuilder().Clear();
        foreach (var command in commands)
        {
            _host.Command(command);
        }
        return _screen.ToString();
    }

    public static bool Shown(string name)
    {
        return Engine.Objects.Exists(o => o.name == name && Host.OnScreen(o));
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<TextMesh>().text;
    }

    public static string Material(string name)
    {
        return GameObject.Find(name).GetComponent<Renderer>().material.name;
    }
}
