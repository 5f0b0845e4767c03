using UnityEngine;

/// <summary>
/// What a scene file would hold, made in code: objects, boxes, labels and the spots that menus
/// move between.
/// </summary>
public static class Build
{
    public static GameObject Make(string name, Transform parent, float x, float y, float z)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        o.transform.localRotation = Quaternion.identity;
        return o;
    }

    public static GameObject Box(string name, Transform parent, float x, float y, float z, Vector3 size)
    {
        var o = Make(name, parent, x, y, z);
        o.AddComponent<BoxCollider>().size = size;
        return o;
    }

    /// <summary>
    /// A text that Language switches; it starts with the English text.
    /// </summary>
    public static GameObject Label(GameObject o, string english)
    {
        o.AddComponent<TextMesh>().text = english;
        o.AddComponent<Language>();
        return o;
    }

    public static GameObject Paint(GameObject o, Material material)
    {
        o.AddComponent<Renderer>().material = material;
        return o;
    }

    public static Camera Camera(Vector3 position, Quaternion rotation, float size, float far)
    {
        var o = new GameObject("Camera");
        o.tag = "MainCamera";
        o.transform.position = position;
        o.transform.rotation = rotation;
        var camera = o.AddComponent<Camera>();
        camera.orthographicSize = size;
        camera.farClipPlane = far;
        return camera;
    }

    /// <summary>
    /// An object that a script moves by its local position: it gets a parent placed so that the
    /// local spot where the script shows it lies at the point "at" of the given parent (or of the
    /// world). It starts at the local spot "start".
    /// </summary>
    public static GameObject Moved(string name, Transform parent, Vector3 shown, Vector3 at, Vector3 start)
    {
        var spot = at - shown;
        return Make(name, Make(name + "Spot", parent, spot.x, spot.y, spot.z).transform, start.x, start.y, start.z);
    }

    /// <summary>
    /// The four wheel sets, parked where Garage.cs parks an unused one, each with a parent placed
    /// so that the local spot where the scripts fit it lies at the car's point "at".
    /// </summary>
    public static GameObject[] Wheels(Transform car, Vector3 at)
    {
        Vector3[] fitted =
        {
            new Vector3(10.88365f, 8.289997f, -22.82687f), new Vector3(-21.37f, -0.02f, -1.97f),
            new Vector3(-25.9f, 11.9f, -55.8f), new Vector3(5.35f, 8.3f, -21.13f)
        };
        var wheels = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            var name = "Disk" + (i + 1);
            wheels[i] = Paint(Moved(name, car, fitted[i], at, new Vector3(12.6f, -22.6f, -22.7f)), new Material(name));
        }
        return wheels;
    }

    public static Material[] Paints()
    {
        return new[] { new Material("Red"), new Material("Black"), new Material("Yellow"), new Material("White") };
    }
}
