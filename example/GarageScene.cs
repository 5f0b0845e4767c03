/*
 * Builds the Garage scene in code: a camera, the car with its Garage script, body and wheel sets,
 * four menus, three dialogs and the cash text. Each menu and dialog is placed with Build.Moved, so
 * the local spot where Garage.cs shows it lands at a fixed point on screen, while it starts either
 * there or parked off screen. Buttons get labels that Language switches, and price texts get
 * InGarage.
 */
using UnityEngine;

/// <summary>
/// The "Garage" scene. The camera looks along z and sees 10 up and down from y 0. The car stands
/// in the middle; MainMenu and UpMenu show along the bottom, PaintMenu and DiskMenu along the
/// top, and the dialogs in the middle, in front of the car. Where Garage.cs parks them lies
/// above or below the screen.
/// </summary>
public static class GarageScene
{
    private static readonly Vector3 MainShown = new Vector3(169.87f, -49f, 89f);
    private static readonly Vector3 MainParked = new Vector3(174.14f, -70.65f, 89f);
    /// <summary>
    /// With no parent these are world points. The camera's half-height is 10, so y -7.5 sits near
    /// the bottom edge and 6.5 near the top.
    /// </summary>
    private static readonly Vector3 Bottom = new Vector3(0f, -7.5f, 0f);
    private static readonly Vector3 Top = new Vector3(0f, 6.5f, 0f);

    public static void Create()
    {
        Build.Camera(new Vector3(0f, 0f, -20f), Quaternion.identity, 10f, 50f);

        var paints = Build.Paints();
        var car = Build.Make("Car", null, 0f, -1f, 10f);
        var garage = car.AddComponent<Garage>();
        garage.Body = Build.Paint(Build.Make("Body", car.transform, 0f, 0f, 0f), paints[0]);
        garage.Red = paints[0];
        garage.Black = paints[1];
        garage.Yellow = paints[2];
        garage.White = paints[3];
        Build.Wheels(car.transform, new Vector3(0f, -1f, 0f));

        // The spot parent goes to Bottom minus MainShown, (-169.87, 41.5, -89), and the menu
        // starts at MainShown, so it shows at world (0, -7.5, 0).
        var main = Build.Moved("MainMenu", null, MainShown, Bottom, MainShown).transform;
        Button("Painting", main, -9f, 0f, "Painting");
        Button("Upgrade", main, -3f, 0f, "Upgrade");
        Button("Disk", main, 3f, 0f, "Whеels");
        Button("Back", main, 9f, 0f, "Back");

        // It has the same shown spot as MainMenu, so both appear in one place. Starting at
        // MainParked puts it at world (4.27, -29.15, 0), below the screen.
        var up = Build.Moved("UpMenu", null, MainShown, Bottom, MainParked).transform;
        Button("Braking", up, -9f, 0.75f, "Braking");
        Button("Speed", up, -3f, 0.75f, "Speed");
        Button("Controll", up, 3f, 0.75f, "Controll");
        Button("Back", up, 9f, 0.75f, "Back");
        Price("BrakingInfo", up, -9f);
        Price("SpeedInfo", up, -3f);
        Price("ControllInfo", up, 3f);

        var paint = Build.Moved("PaintMenu", null, new Vector3(166.08f, -22.71f, 117.82f), Top, new Vector3(162.73f, -6.94f, 117.82f)).transform;
        for (int i = 0; i < 4; i++)
        {
            // The four colour boxes sit at x -10, -5, 0 and 5; only the last three get a price
            // below them.
            Build.Paint(Build.Box(paints[i].name, paint, -10f + 5f * i, 0.75f, 0f, new Vector3(4f, 1.2f, 0.2f)), paints[i]);
        }
        Button("Back", paint, 10f, 0.75f, "Back");
        Price("BlackInfo", paint, -5f);
        Price("YellowInfo", paint, 0f);
        Price("WhiteInfo", paint, 5f);

        var disk = Build.Moved("DiskMenu", null, new Vector3(166.79f, -22.42f, 117.78f), Top, new Vector3(163.44f, -6.65f, 117.78f)).transform;
        for (int i = 1; i <= 4; i++)
        {
            Build.Paint(Build.Box("DiskMod" + i, disk, -15f + 5f * i, 0.75f, 0f, new Vector3(4f, 1.2f, 0.2f)), new Material("Disk" + i));
        }
        Button("Back", disk, 10f, 0.75f, "Back");
        // DiskMod1 gets no price; the prices for the others sit under x -5, 0 and 5.
        for (int i = 2; i <= 4; i++)
        {
            Price("DiskMod" + i + "Info", disk, -15f + 5f * i);
        }

        Dialog("Confirmation", "You are sure to purchase?", "Yes", "No");
        Dialog("Error", "Insufficient\n funds", "OK");
        Dialog("Max", "Maximum", "OK");

        Build.Make("Cash", null, 0f, 9f, 0f).AddComponent<TextMesh>().gameObject.AddComponent<InfoCash>();
    }

    private static void Button(string name, Transform menu, float x, float y, string label)
    {
        Build.Label(Build.Box(name, menu, x, y, 0f, new Vector3(4f, 1.2f, 0.2f)), label);
    }

    private static void Price(string name, Transform menu, float x)
    {
        Build.Make(name, menu, x, -0.75f, 0f).AddComponent<TextMesh>().gameObject.AddComponent<InGarage>();
    }

    /// <summary>
    /// A dialog in the middle, in front of the menus; parked below the screen.
    /// </summary>
    private static void Dialog(string name, string question, params string[] answers)
    {
        // Shown at z -5, in front of the menus at z 0. Its parked start works out to world (8.43,
        // -39.58, -5).
        var dialog = Build.Moved(name, null, new Vector3(183.57f, -34.32f, 103.9f), new Vector3(0f, 0f, -5f), new Vector3(192f, -73.9f, 103.9f)).transform;
        Build.Label(Build.Make(name + "Text", dialog, 0f, 1.5f, 0f), question);
        for (int i = 0; i < answers.Length; i++)
        {
            // Centres the answers 6 apart: one answer goes at x 0, two go at -3 and 3.
            Button(answers[i], dialog, 6f * i - 3f * (answers.Length - 1), -1f, answers[i]);
        }
    }
}
