using UnityEngine;

/// <summary>
/// The "Game" scene. The camera looks down on the road with the driving direction (-x) at the
/// top of the screen and +z to the right; it sees x from -25 to 5 and y from -10 up. The player
/// stays at x 0 and steers across z between the road edges; road and traffic come toward it.
/// </summary>
public static class GameScene
{
    public static void Create()
    {
        Build.Camera(new Vector3(-10f, 30f, 0f), Quaternion.Euler(90f, -90f, 0f), 15f, 40f).gameObject.AddComponent<NoSleep>();

        // The player's own x axis lies across the road (toward -z), as MovePlayer steps along it.
        var paints = Build.Paints();
        var player = Build.Box("Player", null, 0f, 1f, 0f, new Vector3(4f, 3f, 2f));
        player.tag = "Player";
        player.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        player.AddComponent<MovePlayer>();
        player.AddComponent<Drop>();
        var fit = player.AddComponent<InPlayer>();
        fit.Body = Build.Paint(Build.Make("Body", player.transform, 0f, 0.5f, 0f), paints[0]);
        fit.Gas = Build.Paint(Build.Make("Gas", player.transform, 0.5f, 0f, -1f), new Material("Gas"));
        fit.Brake = Build.Paint(Build.Make("Brake", player.transform, -0.5f, 0f, -1f), new Material("Brake"));
        fit.GasMat = new Material("GasRU");
        fit.BrakeMat = new Material("BrakeRU");
        fit.Red = paints[0];
        fit.Black = paints[1];
        fit.Yellow = paints[2];
        fit.White = paints[3];
        foreach (var wheel in Build.Wheels(player.transform, new Vector3(0f, -0.5f, 0f)))
        {
            wheel.AddComponent<RotateDisk>();
        }

        // The controls on the right and the numbers on the left move outward on wider screens.
        var controls = Build.Make("Controls", null, 0f, 5f, 14f);
        controls.AddComponent<WidthCorrect>().Zmax = 24f;
        controls.AddComponent<TouchScreenGame>();
        Build.Box("SpeedUp", controls.transform, -6f, 0f, 0f, new Vector3(3f, 1f, 3f));
        Build.Box("SpeedDown", controls.transform, 2f, 0f, 0f, new Vector3(3f, 1f, 3f));
        var pauseMat = new Material("Pause");
        var button = Build.Paint(Build.Box("Pause", controls.transform, -21f, 0f, 0f, new Vector3(3f, 1f, 3f)), pauseMat);
        var pause = button.AddComponent<Pause>();
        pause.Button = button;
        pause.PauseMat = pauseMat;
        pause.PlayMat = new Material("Play");
        var info = Build.Make("Info", null, 0f, 5f, -14f);
        info.AddComponent<WidthCorrect>().Zmax = -24f;
        Build.Label(Build.Make("ScoreLabel", info.transform, -21f, 0f, 0f), "Score:");
        Build.Make("ScoreValue", info.transform, -19f, 0f, 0f).AddComponent<TextMesh>().gameObject.AddComponent<InfoScore>();
        Build.Label(Build.Make("SpeedLabel", info.transform, -16f, 0f, 0f), "Speed, km/h:");
        Build.Make("SpeedValue", info.transform, -14f, 0f, 0f).AddComponent<TextMesh>().gameObject.AddComponent<InfoSpeed>();

        // Pause.cs shows the pause menu at local z 0.25 and parks it at 47.11, off the right edge.
        var menu = Build.Moved("PauseMenu", null, new Vector3(7.53f, 4.16f, 0.25f), new Vector3(-12f, 8f, 0f), new Vector3(7.53f, 4.16f, 47.11f));
        menu.AddComponent<GameOver>();
        Build.Label(Build.Box("Restart", menu.transform, 0f, 0f, -4f, new Vector3(2f, 1f, 6f)), "Restart");
        Build.Label(Build.Box("Menu", menu.transform, 0f, 0f, 4f, new Vector3(2f, 1f, 6f)), "Menu");

        // Traffic: cars start far ahead in the four lanes 0, 3, 6 and 9 along the spawner's
        // forward (z -4.5 to 4.5) and are taken away behind the player.
        var traffic = Build.Box("Traffic", null, -60f, 1f, -4.5f, new Vector3(1f, 1f, 1f));
        traffic.AddComponent<IsCreateCar>();
        var create = traffic.AddComponent<CreateCar>();
        var carMat = new Material("Car");
        for (int i = 0; i <= 33; i++)
        {
            var car = Build.Paint(Build.Box("Car" + i, null, 0f, 0f, 0f, new Vector3(4f, 3f, 2f)), carMat);
            car.tag = "car";
            car.AddComponent(System.Type.GetType("MoveObject" + i % 10 + ", Assembly-CSharp"));
            typeof(CreateCar).GetField("Car" + i).SetValue(create, Engine.Prefab(car));
        }
        Build.Box("DeleteCar", null, 15f, 1f, 0f, new Vector3(2f, 3f, 20f)).tag = "deleteCar";

        // Road: a section 20 long is laid at the spawner each time one reaches the control box,
        // 17 past its start, so the next one overlaps the last by a little, never leaving a gap.
        var roadMat = new Material("Road");
        var terrain = Build.Make("RoadAhead", null, -60f, -2f, 0f).AddComponent<CreateTerrain>();
        terrain.Terrain0 = Engine.Prefab(Section("Road0", 0f, roadMat));
        terrain.Terrain1 = Engine.Prefab(Section("Road1", 0f, roadMat));
        terrain.Terrain2 = Engine.Prefab(Section("Road2", 0f, roadMat));
        for (float x = -43f; x < 20f; x += 20f)
        {
            Section("Road", x, roadMat);
        }
        Build.Box("Control", null, -32.5f, -2f, 0f, new Vector3(1f, 1f, 10f)).tag = "control1";
        Build.Box("DeleteRoad", null, 30.5f, -2f, 0f, new Vector3(1f, 1f, 20f)).tag = "deleteTerrain";
    }

    private static GameObject Section(string name, float x, Material material)
    {
        var section = Build.Paint(Build.Box(name, null, x, -2f, 0f, new Vector3(20f, 1f, 10f)), material);
        section.AddComponent<MoveTerrain>();
        section.AddComponent<TrueTerrain>();
        return section;
    }
}
