using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part: registers the scenes, turns typed commands into touches, tilt and keys for
/// the engine's frames, and prints what is on screen.
/// </summary>
public class Host
{
    private readonly TextWriter _out;

    public Host(TextWriter output)
    {
        _out = output;
    }

    /// <summary>
    /// A phone's screen, held sideways; registers the scenes, then loads the "Menu" one and
    /// draws it.
    /// </summary>
    public static void Start()
    {
        Screen.width = 1280;
        Screen.height = 720;
        Engine.AddScene("Menu", MenuScene.Create);
        Engine.AddScene("Game", GameScene.Create);
        Engine.AddScene("Garage", GarageScene.Create);
        Engine.LoadLevel("Menu");
        Frames(1, null);
    }

    public void Command(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        switch (words[0] + "/" + (words.Length - 1))
        {
            case "tap/1":
                Touch(words[1], 1);
                break;
            case "hold/2":
                Touch(words[1], (int)Number(words[2]));
                break;
            case "drag/1":
                var centre = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
                Frames(1, new Touch { phase = TouchPhase.Moved, position = centre, deltaPosition = new Vector2(Number(words[1]), 0f) });
                break;
            case "key/2":
                Frames((int)Number(words[2]), null, words[1]);
                Frames(1, null);
                break;
            case "tilt/1":
                Input.acceleration = new Vector3(Number(words[1]), 0f, 0f);
                break;
            case "run/1":
                Frames((int)Number(words[1]), null);
                break;
            case "show/0":
                Show();
                break;
            default:
                _out.WriteLine("Commands: tap NAME, hold NAME N, drag DX, key K N, tilt X, run N, show");
                break;
        }
    }

    /// <summary>
    /// A touch over the named object where it shows on screen: Began, then Stationary, then
    /// one frame with no touch as the finger lifts.
    /// </summary>
    private void Touch(string name, int frames)
    {
        var target = Engine.Objects.Find(o => o.name == name && OnScreen(o));
        if (target == null)
        {
            _out.WriteLine(name + " is not on screen");
            return;
        }
        var point = Camera.main.WorldToScreenPoint(target.transform.position);
        var touch = new Touch { phase = TouchPhase.Began, position = new Vector2(point.x, point.y) };
        Frames(1, touch);
        touch.phase = TouchPhase.Stationary;
        Frames(frames - 1, touch);
        Frames(1, null);
    }

    private static void Frames(int count, Touch? touch, params string[] keys)
    {
        for (int i = 0; i < count && !Engine.HasQuit; i++)
        {
            Input.SetFrame(touch.HasValue ? new[] { touch.Value } : new Touch[0], keys);
            if (Engine.Frame())
            {
                // A new scene is drawn, one frame, before the player can see or touch it.
                Input.SetFrame(new Touch[0]);
                Engine.Frame();
            }
        }
    }

    /// <summary>
    /// The loaded level, then every object in the camera's view with its name, position,
    /// rotation (where it isn't the identity), text and material.
    /// </summary>
    private void Show()
    {
        _out.WriteLine("Level: " + Application.loadedLevelName);
        foreach (var o in Engine.Objects)
        {
            var text = o.GetComponent<TextMesh>();
            var renderer = o.GetComponent<Renderer>();
            if ((text != null || renderer != null || o.GetComponent<BoxCollider>() != null) && OnScreen(o))
            {
                var turn = o.transform.rotation.ToString();
                _out.WriteLine("  " + o.name + " " + o.transform.position
                    + (turn != Quaternion.identity.ToString() ? " rotation " + turn : "")
                    + (text != null ? " text \"" + text.text?.Replace("\n", "\\n") + "\"" : "")
                    + (renderer != null ? " material " + renderer.material?.name : ""));
            }
        }
    }

    /// <summary>
    /// Inside the screen and between the camera's near and far planes.
    /// </summary>
    public static bool OnScreen(GameObject o)
    {
        var camera = Camera.main;
        var point = camera.WorldToScreenPoint(o.transform.position);
        return point.x >= 0f && point.x <= Screen.width && point.y >= 0f && point.y <= Screen.height
            && point.z >= camera.nearClipPlane && point.z <= camera.farClipPlane;
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
