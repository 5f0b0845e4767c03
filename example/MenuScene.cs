using UnityEngine;

/// <summary>
/// The "Menu" scene. The camera looks along z from (-9, 16, z); each panel stands 10 in front of
/// the camera spot that shows it (Menu.cs: -32 main, 0 exit question, -64 settings, -96
/// calibration, -128 after calibration), and the far plane keeps the other panels out of view.
/// </summary>
public static class MenuScene
{
    public static void Create()
    {
        Build.Camera(new Vector3(-9f, 16f, -32f), Quaternion.identity, 5f, 20f);

        Button("NewGame", -9f, 18.5f, -22f, "New Game");
        Button("Garage", -9f, 17f, -22f, "Garage");
        Button("Settings", -9f, 15.5f, -22f, "Settings");
        Button("Exit", -9f, 14f, -22f, "Exit");
        Build.Label(Build.Make("JointScore", null, -14f, 18f, -22f), "Joint\n score");
        Build.Make("Score", null, -14f, 16.5f, -22f).AddComponent<TextMesh>().gameObject.AddComponent<InfoCalibr>();

        Button("Yes", -11f, 16f, 10f, "Yes");
        Button("No", -7f, 16f, 10f, "No");

        Build.Label(Build.Make("LanguageLabel", null, -9f, 19f, -54f), "Language");
        Flag("LangRU", -11f);
        Flag("LangEN", -7f);
        Button("Calibration", -9f, 16f, -54f, "Сalibration");
        Button("BackMenu", -9f, 14f, -54f, "Back");

        Build.Label(Build.Make("CalibrationHint", null, -9f, 18.5f, -86f), "Put on a horizontal surface,\n press the Start");
        Button("Start", -9f, 16f, -86f, "Start");
        Button("BackSettings", -9f, 14f, -86f, "Back");

        Build.Label(Build.Make("Achieved", null, -9f, 17f, -118f), "Achieved!");
        Button("BackCalibration", -9f, 14f, -118f, "Back");
    }

    private static void Button(string name, float x, float y, float z, string label)
    {
        Build.Label(Build.Box(name, null, x, y, z, new Vector3(4f, 1f, 0.2f)), label).AddComponent<Menu>();
    }

    /// <summary>
    /// The language buttons are flags, with no text to switch.
    /// </summary>
    private static void Flag(string name, float x)
    {
        Build.Paint(Build.Box(name, null, x, 17.5f, -54f, new Vector3(3f, 1f, 0.2f)), new Material("Flag" + name.Substring(4))).AddComponent<Menu>();
    }
}
