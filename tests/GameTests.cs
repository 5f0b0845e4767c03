/*
 * Plays whole races through Play, a scripted host driven by commands such as tap, hold, key, tilt,
 * run and show, and checks speed, steering, score, traffic, the road, pause and restart against
 * exact numbers. Most tests start from Race; the ones that need saved levels or choices set them
 * in PlayerPrefs on a fresh Play before tapping NewGame. Tests read and overwrite shared statics
 * such as MovePlayer.SpeedPlay, MovePlayer.Score and Engine.Objects directly, so a value set
 * between commands is what the next frames run with.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// A fresh Play with NewGame tapped, ready for frames to be run.
    /// </summary>
    private static Play Race()
    {
        var play = new Play();
        play.Do("tap NewGame");
        return play;
    }

    /// <summary>
    /// Looked up by name on each use, so it follows whatever Player object the scene holds at that
    /// moment.
    /// </summary>
    private static Transform Player { get { return GameObject.Find("Player").transform; } }

    private static GameObject[] Cars()
    {
        // Every object tagged "car", gathered again on each call so that newly spawned cars show
        // up.
        return Engine.Objects.Where(o => o.tag == "car").ToArray();
    }

    /// <summary>
    /// One of the traffic spawner's cars, put on the road by hand.
    /// </summary>
    private static GameObject Car(int prefab, float x, float z)
    {
        // Reads the public field Car<prefab> of the CreateCar component on the Traffic object by
        // reflection; a number with no such field makes GetField return null, and GetValue then
        // throws.
        var original = (GameObject)typeof(CreateCar).GetField("Car" + prefab).GetValue(GameObject.Find("Traffic").GetComponent<CreateCar>());
        // y is fixed at 1, and Instantiate appends "(Clone)" to the name, which the traffic test
        // matches on.
        return (GameObject)UnityEngine.Object.Instantiate(original, new Vector3(x, 1f, z), Quaternion.identity);
    }

    [Fact]
    public void PedalsAndTiltDriveTheCar()
    {
        var play = Race();
        play.Do("hold SpeedUp 100");
        float speed = MovePlayer.SpeedPlay;
        // Holding the on-screen gas for 100 frames from the start speed lands between 0.2 and 0.3.
        Assert.InRange(speed, 0.2f, 0.3f);
        play.Do("key w 100");
        Assert.True(MovePlayer.SpeedPlay > speed);
        speed = MovePlayer.SpeedPlay;
        play.Do("hold SpeedDown 10");
        Assert.True(MovePlayer.SpeedPlay < speed);
        play.Do("key s 100");
        // 100 frames of braking end no more than one level-0 braking step (0.0043, see the levels
        // test) below 0.14, the speed a restarted race starts with.
        Assert.InRange(MovePlayer.SpeedPlay, 0.14f - 0.0043f, 0.14f);

        play.Do("tilt 0.2", "run 1");
        Assert.True(Player.position.z > 0f);
        play.Do("tilt 0.5", "run 200");
        // Tilting one way for 200 frames leaves z near 4.7 and no further, and tilting the other
        // way leaves it near -4.7, the road's edges.
        Assert.InRange(Player.position.z, 4.668f, 4.75f);
        play.Do("tilt -0.5", "run 200");
        Assert.InRange(Player.position.z, -4.7f, -4.623f);
        float edge = Player.position.z;
        play.Do("tilt 0.2", "run 1");
        // From the edge, tilting back moves the car inward again.
        Assert.True(Player.position.z > edge);
    }

    [Fact]
    public void SteeringScalesWithSpeedAndControllLevelAfterCalibration()
    {
        // Per-frame z steps at tilt 0.3 and the start speed for ControllLevel 0 to 3; as fractions
        // of the top step they are 0.70, 0.78, 0.875 and 1.
        float[] steps = { 0.02558f, 0.02842f, 0.03197f, 0.03654f };
        Play play = null;
        for (int level = 0; level <= 3; level++)
        {
            play = new Play();
            // Set after new Play and before NewGame, so the race starts with these values saved.
            PlayerPrefs.SetInt("ControllLevel", level);
            PlayerPrefs.SetFloat("Calibr", -0.1f);
            play.Do("tilt 0.3", "tap NewGame");
            float z = Player.position.z;
            play.Do("run 1");
            Assert.Equal(steps[level], Player.position.z - z, 0.0001f);
        }
        MovePlayer.SpeedPlay = 1f;
        play.Do("tilt 0.1", "run 1");
        // still is taken after one frame at tilt 0.1, and the frame after it must leave z exactly
        // where it is.
        float still = Player.position.z;
        play.Do("run 1");
        Assert.Equal(still, Player.position.z);
        play.Do("tilt 0.3", "run 1");
        // At speed 1 and level 3, tilt 0.3 moves z by 0.06 in one frame, which is 0.2 times the
        // tilt.
        Assert.Equal(0.2f * 0.3f, Player.position.z - still, 0.0001f);
    }

    [Fact]
    public void SpeedAndBrakingLevelsSetTheCapAndTheBrakingStep()
    {
        float[] caps = { 0.66f, 0.75f, 0.86f, 1f };
        float[] steps = { 0.0043f, 0.006f, 0.0086f, 0.017f };
        for (int level = 0; level <= 3; level++)
        {
            var play = new Play();
            PlayerPrefs.SetInt("SpeedLevel", level);
            PlayerPrefs.SetInt("BrakingLevel", level);
            play.Do("tap NewGame");
            MovePlayer.SpeedPlay = 0.5f;
            play.Do("key w 1");
            // One frame of w from 0.5 adds a three-hundredth of the gap up to the level's cap: at
            // level 0, (0.66 - 0.5) / 300 ≈ 0.00053.
            Assert.Equal((caps[level] - 0.5f) / 300f, MovePlayer.SpeedPlay - 0.5f, 0.00001f);
            float speed = MovePlayer.SpeedPlay;
            play.Do("key s 1");
            // One frame of s takes off the level's braking step, from 0.0043 at level 0 up to
            // 0.017 at level 3.
            Assert.Equal(steps[level], speed - MovePlayer.SpeedPlay, 0.00001f);
        }
    }

    [Fact]
    public void SpeedTextIsSpeedTimes144AndScoreGrowsOnlyAbove04()
    {
        var play = Race();
        // The text is the speed times 144, rounded: 0.14 gives 20.16, shown as "20"; 0.39 gives
        // 56.16, "56"; 0.65 gives 93.6, "94".
        Assert.Equal("20", Play.Text("SpeedValue"));
        MovePlayer.SpeedPlay = 0.39f;
        play.Do("run 10");
        Assert.Equal("56", Play.Text("SpeedValue"));
        // Ten frames at 0.39 add no score.
        Assert.Equal(0f, MovePlayer.Score);
        MovePlayer.SpeedPlay = 0.65f;
        play.Do("run 40");
        Assert.Equal("94", Play.Text("SpeedValue"));
        // Forty frames at 0.65 add 2, which is 0.05 a frame, shown as "2".
        Assert.Equal(2f, MovePlayer.Score, 0.001f);
        Assert.Equal("2", Play.Text("ScoreValue"));
    }

    [Fact]
    public void TrafficComesFromAheadInFourLanesOneEachSpawnGap()
    {
        var play = Race();
        MovePlayer.SpeedPlay = 0.65f;
        var spawned = new System.Collections.Generic.Dictionary<GameObject, (int frame, Vector3 at)>();
        for (int frame = 0; frame < 130; frame++)
        {
            play.Do("run 1");
            foreach (var car in Cars().Where(c => !spawned.ContainsKey(c)))
            {
                spawned[car] = (frame, car.transform.position);
            }
        }
        // Frames count from 0, so at 0.65 a car comes every 42 frames, two more than the gap of 40
        // that the next test logs for that band; at speed 1 the gap of 25 gives the 27 frames used
        // below.
        Assert.Equal(new[] { 41, 83, 125 }, spawned.Values.Select(s => s.frame));
        Assert.All(spawned.Values, s => Assert.Equal(-60f, s.at.x));
        // Each car starts at x = -60, in one of the four lanes 3 apart.
        Assert.All(spawned.Values, s => Assert.Contains(s.at.z, new[] { -4.5f, -1.5f, 1.5f, 4.5f }));

        // The last prefab comes up too: 600 spawns at the top band's 27 steps each miss Car33
        // by chance once in four million runs.
        UnityEngine.Object.Destroy(GameObject.Find("Player"));
        MovePlayer.SpeedPlay = 1f;
        var names = new System.Collections.Generic.HashSet<string>();
        for (int frame = 0; frame < 27 * 600; frame++)
        {
            play.Do("run 1");
            names.UnionWith(Cars().Select(c => c.name));
        }
        Assert.Contains("Car33(Clone)", names);
    }

    [Fact]
    public void TheSpawnGapNarrowsBandByBandAsSpeedRises()
    {
        var play = Race();
        MovePlayer.SpeedPlay = 0.29f;
        play.Do("run 1");
        // Below 0.3 nothing is logged. From 0.3 up, the first frame in each band logs that band's
        // gap as the last line; the gap shrinks from 70 to 25 and stays at 25 for the top three
        // bands.
        Assert.Equal("", play.Log.ToString());
        float[] speeds = { 0.3f, 0.347f, 0.417f, 0.486f, 0.56f, 0.625f, 0.694f, 0.764f, 0.83f, 0.902f, 1f };
        int[] gaps = { 70, 60, 55, 50, 45, 40, 35, 30, 25, 25, 25 };
        for (int band = 0; band < speeds.Length; band++)
        {
            MovePlayer.SpeedPlay = speeds[band];
            play.Do("run 1");
            Assert.Equal(gaps[band].ToString(), play.Log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Last().Trim());
        }
    }

    [Fact]
    public void CarsSlowBehindACarAheadAndGoAtTheEndOrOnHittingAnother()
    {
        var play = Race();
        var fast = Car(0, -20f, 4.5f);
        var slow = Car(7, -35f, 4.5f);
        play.Do("run 2");
        float x = fast.transform.position.x;
        play.Do("run 1");
        // The lone fast car moves 0.36 a frame toward -x; after 20 more frames behind the slower
        // car 15 ahead in its lane, it moves only 0.16.
        Assert.Equal(-0.36f, fast.transform.position.x - x, 0.001f);
        play.Do("run 20");
        x = fast.transform.position.x;
        play.Do("run 1");
        Assert.Equal(-0.16f, fast.transform.position.x - x, 0.001f);

        var hit = Car(1, -10f, -4.5f);
        var lasting = Car(3, -11f, -4.5f);
        play.Do("run 1");
        // Of two cars placed 1 apart in one lane, after one frame only the first, Car1, is gone.
        Assert.DoesNotContain(hit, Engine.Objects);
        Assert.Contains(lasting, Engine.Objects);
        MovePlayer.SpeedPlay = 0.9f;
        play.Do("run 90");
        // After 90 frames at speed 0.9, both of the remaining placed cars are gone as well.
        Assert.DoesNotContain(lasting, Engine.Objects);
        Assert.DoesNotContain(fast, Engine.Objects);
    }

    [Fact]
    public void TheRoadNeverRunsOutAndStaysBounded()
    {
        var play = Race();
        UnityEngine.Object.Destroy(GameObject.Find("Traffic"));
        MovePlayer.SpeedPlay = 1f;
        for (int frame = 0; frame < 4000; frame++)
        {
            play.Do("run 1");
            var road = Engine.Objects.Where(o => o.GetComponent<MoveTerrain>() != null).Select(o => o.transform.position.x).OrderBy(c => c).ToArray();
            Assert.InRange(road.Length, 3, 7);
            // Sections are 20 long, so centre ± 10 gives their ends: the road must always reach
            // past x = -25 on one side and past x = 5 on the other.
            Assert.True(road[0] - 10f < -25f && road[road.Length - 1] + 10f > 5f);
            // Sections 20 long: centres 20 apart meet, give or take the floats' rounding.
            Assert.All(road.Zip(road.Skip(1)), pair => Assert.True(pair.Second - pair.First <= 20.001f));
        }
    }

    [Fact]
    public void ACarReachingThePlayerStopsEverythingButTheWheels()
    {
        var play = Race();
        MovePlayer.SpeedPlay = 0.5f;
        var car = Car(7, -12f, 1.5f);
        play.Do("run 45");
        // After 45 frames the car has reached the player: the game is both dropped and paused,
        // with Restart and Menu shown.
        Assert.True(Drop.IsTrueDrop && Pause.IsTruePause);
        Assert.True(Play.Shown("Restart") && Play.Shown("Menu"));
        var road = GameObject.Find("Road").transform.position;
        var carAt = car.transform.position;
        var wheel = GameObject.Find("Disk1").transform.localRotation;
        // Ten more frames and a tap on Pause leave the game paused; the road and the car stay put
        // while the wheel keeps turning.
        play.Do("run 10", "tap Pause");
        Assert.True(Pause.IsTruePause);
        Assert.Equal(road, GameObject.Find("Road").transform.position);
        Assert.Equal(carAt, car.transform.position);
        Assert.NotEqual(wheel, GameObject.Find("Disk1").transform.localRotation);
    }

    [Fact]
    public void PauseKeyAndButtonToggleThePauseMenu()
    {
        var play = Race();
        play.Do("key p 1");
        Assert.True(Pause.IsTruePause && Play.Shown("Restart"));
        // While paused, the Pause button wears the Play material, and it wears Pause again once
        // play resumes.
        Assert.Equal("Play", Play.Material("Pause"));
        play.Do("key p 1");
        Assert.False(Pause.IsTruePause || Play.Shown("Restart"));
        play.Do("tap Pause");
        Assert.True(Pause.IsTruePause && Play.Shown("Menu"));
        play.Do("tap Pause");
        Assert.False(Pause.IsTruePause);
        Assert.Equal("Pause", Play.Material("Pause"));
    }

    [Fact]
    public void RestartAndMenuBankTheRoundedScore()
    {
        var play = Race();
        PlayerPrefs.SetInt("Score", 120);
        MovePlayer.SpeedPlay = 0.5f;
        MovePlayer.Score = 35.6f;
        play.Do("key p 1", "tap Restart");
        // Restart banks the rounded score, 120 + 36 (35.6 rounded) = 156, reloads Game, and resets
        // the speed to 0.14, the score to 0 and the pause.
        Assert.Equal(156, PlayerPrefs.GetInt("Score"));
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.Equal((0.14f, 0f, false), (MovePlayer.SpeedPlay, MovePlayer.Score, Pause.IsTruePause));

        MovePlayer.Score = 10.4f;
        play.Do("tap Pause", "tap Menu");
        Assert.Equal("Menu", Application.loadedLevelName);
        // Menu banks 10 (10.4 rounded), so 156 + 10 = 166, which the menu's Score text shows.
        Assert.Equal("166", Play.Text("Score"));
    }

    [Fact]
    public void TheCarWearsTheSavedPaintAndWheelAndTheWheelsTurn()
    {
        var play = new Play();
        PlayerPrefs.SetString("CurrentBody", "Yellow");
        PlayerPrefs.SetString("CurrentDisk", "Disk3");
        PlayerPrefs.SetString("Lang", "RU");
        play.Do("tap NewGame");
        // Lang RU picks the RU gas and brake materials; the saved paint and wheel are worn, and
        // only the chosen wheel is shown.
        Assert.Equal(("Yellow", "GasRU", "BrakeRU"), (Play.Material("Body"), Play.Material("Gas"), Play.Material("Brake")));
        Assert.True(Play.Shown("Disk3"));
        Assert.False(Play.Shown("Disk1") || Play.Shown("Disk2") || Play.Shown("Disk4"));
        var turn = GameObject.Find("Disk3").transform.localRotation;
        Assert.Contains("Disk3 (0.00, 0.50, 0.00) rotation (-0.06, 0.70, -0.06, 0.70)", play.Do("show"));
        Assert.Contains("Disk3 (0.00, 0.50, 0.00) rotation (-0.09, 0.70, -0.09, 0.70)", play.Do("run 1", "show"));
        // One frame at the start speed turns the wheel by -0.14 × 35.5 ≈ -4.97 degrees about its
        // local z.
        Assert.Equal(turn * Quaternion.Euler(0f, 0f, -0.14f * 35.5f), GameObject.Find("Disk3").transform.localRotation);

        play = new Play();
        play.Do("tap NewGame");
        // The next Play starts from the defaults, Red paint, plain Gas and Disk1, and it saves
        // Disk1 as CurrentDisk.
        Assert.Equal(("Red", "Gas"), (Play.Material("Body"), Play.Material("Gas")));
        Assert.True(Play.Shown("Disk1"));
        Assert.Equal("Disk1", PlayerPrefs.GetString("CurrentDisk"));
    }
}
