/*
 * Spawns traffic cars at a pace tied to the player's speed. On each physics step that is not
 * paused and where MovePlayer.SpeedPlay is at least 0.3, FixedUpdate maps the speed to a gap
 * measured in fixed steps and counts steps in _counter. Once the count passes the gap, it clones a
 * randomly picked car prefab at this object's position and rotation, pushes it forward by one of
 * four lane offsets and restarts the count. Every step that gets past the two early checks also
 * clears the static IsCreateCar.IsTrueCreateCar flag, whether or not a car was made.
 */
using UnityEngine;

public class CreateCar : MonoBehaviour
{
    /// <summary>
    /// Prefabs cloned by the spawn switch; as public GameObject fields they are serialized by Unity
    /// and assigned in the Inspector. Car4 through Car9 are each reached from two switch cases, the
    /// rest from one.
    /// </summary>
    public GameObject Car0;
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public GameObject Car5;
    public GameObject Car6;
    public GameObject Car7;
    public GameObject Car8;
    public GameObject Car9;
    public GameObject Car10;
    public GameObject Car11;
    public GameObject Car12;
    public GameObject Car13;
    public GameObject Car14;
    public GameObject Car15;
    public GameObject Car16;
    public GameObject Car17;
    public GameObject Car18;
    public GameObject Car19;
    public GameObject Car20;
    public GameObject Car21;
    public GameObject Car22;
    public GameObject Car23;
    public GameObject Car24;
    public GameObject Car25;
    public GameObject Car26;
    public GameObject Car27;
    public GameObject Car28;
    public GameObject Car29;
    public GameObject Car30;
    public GameObject Car31;
    public GameObject Car32;
    public GameObject Car33;

    /// <summary>
    /// Fixed steps counted since the last spawn or since the component started. It rises only on
    /// steps that pass both early returns and goes back to 0 inside every spawn case.
    /// </summary>
    private int _counter;
    /// <summary>
    /// Spawn threshold compared against _counter, rewritten each step from the speed bands. As a
    /// field it starts at 0, so if the first counted step already has speed at or above 0.902, no
    /// band sets it and a car spawns whenever _counter exceeds 0: one step to count from 0 to 1,
    /// then the spawn step, so a car every second step.
    /// </summary>
    float _spawnGap;

    /// <summary>
    /// Forward distances for the four lanes, indexed by the random lane value 0 through 3. The
    /// 3-unit spacing between lanes comes from these values alone.
    /// </summary>
    private int[] _laneOffsets = { 0, 3, 6, 9 };

    /// <summary>
    /// Static, so one value is shared by every CreateCar and kept across scene loads. It starts
    /// true and is set false at the end of the first step that passes both early returns.
    /// </summary>
    static bool _ini = true;

    /// <summary>
    /// Runs at Unity's fixed timestep, so the gap is counted in physics steps rather than in
    /// rendered frames or seconds.
    /// </summary>
    private void FixedUpdate()
    {
        // While paused the method leaves at once, so _counter, _spawnGap and the IsCreateCar flag
        // all keep their values until play resumes.
        if (Pause.IsTruePause)
        {
            return;
        }

        // Below 0.3 nothing spawns and the counter is frozen. The speed of 0.14 that GameOver sets
        // on restart falls here, so traffic waits until the player reaches 0.3.
        if (MovePlayer.SpeedPlay<0.3f)
        {
            return;
        }

        // Picks the spawn gap from the speed band: the faster the player, the smaller the gap and
        // the denser the traffic. The bands are checked in rising order, so each one covers speed
        // from the previous bound up to its own, e.g. 0.5 falls in [0.486, 0.56) and gives 50. At
        // 0.902 or above no branch matches and the gap keeps the value from the last band reached.
        if (MovePlayer.SpeedPlay < 0.347f)
        {
            // Only speeds in [0.3, 0.347) reach this band, since anything slower returned above. A
            // gap of 70 is the widest spacing.
            _spawnGap = 70f;
        }
        else if (MovePlayer.SpeedPlay < 0.417f)
        {
            _spawnGap = 60f;
        }
        else if (MovePlayer.SpeedPlay < 0.486f)
        {
            _spawnGap = 55f;
        }
        else if (MovePlayer.SpeedPlay < 0.56f)
        {
            _spawnGap = 50f;
        }
        else if (MovePlayer.SpeedPlay < 0.625f)
        {
            _spawnGap = 45f;
        }
        else if (MovePlayer.SpeedPlay < 0.694f)
        {
            _spawnGap = 40f;
        }
        else if (MovePlayer.SpeedPlay < 0.764f)
        {
            _spawnGap = 35f;
        }
        else if (MovePlayer.SpeedPlay < 0.83f)
        {
            _spawnGap = 30f;
        }
        else if (MovePlayer.SpeedPlay < 0.902f)
        {
            // 25 is the narrowest gap: 26 counting steps plus the spawn step gives 27 fixed steps
            // from one spawn to the next, about 0.54 s at a 0.02 s step.
            _spawnGap = 25f;
        }
        // Writes the chosen gap to the Unity console on every step that passes the guards, up to
        // 50 lines a second at the default step.
        Debug.Log(_spawnGap);

        // A new generator is built on every pass, though it is only drawn from on spawn steps.
        var random = new System.Random();
        // The counter must pass the gap, so from a reset it takes gap + 1 increments and then the
        // spawn step. With a gap of 70 that is 72 fixed steps between cars, about 1.44 s at Unity's
        // default 0.02 s step.
        if (_counter > _spawnGap)
        {
            // Next has an exclusive upper bound, so carIndex is 0 through 39 and lane is 0 through
            // 3. lane always indexes inside _laneOffsets.
            var carIndex = random.Next(0, 40);
            // The lane is drawn independently of the car, so any prefab can land in any of the
            // four lanes with equal chance.
            var lane = random.Next(0, 4);
            // Each of the 40 possible indices has a case, and every case clones one prefab and
            // zeroes _counter. Cases 34 to 39 reuse Car4 to Car9, so those six prefabs each come
            // up with chance 2/40 = 1/20, and the other 28 with 1/40.
            switch (carIndex)
            {
                // Cases 0 to 33 map index n to field Carn one to one.
                case 0:
                    {
                        // The clone starts at exactly this spawner's position and rotation; only
                        // the lane shift below moves it away. If the picked field is unassigned,
                        // Unity's Instantiate throws, so the step ends here: _counter is not
                        // reset, the IsCreateCar flag is not cleared, and the next step draws
                        // again.
                        var car0 = Instantiate(Car0, transform.position, transform.rotation) as GameObject;
                        // Shifts the clone along its own forward axis by 0, 3, 6 or 9 units, one
                        // of the four lane offsets in _laneOffsets.
                        car0.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        // Zeroing here is what restarts the gap count. Without it _counter would
                        // stay above the gap and a car would spawn on every step.
                        _counter = 0;
                        break;
                    }
                case 1:
                    {
                        var car1 = Instantiate(Car1, transform.position, transform.rotation) as GameObject;
                        car1.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 2:
                    {
                        var car2 = Instantiate(Car2, transform.position, transform.rotation) as GameObject;
                        car2.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 3:
                    {
                        var car3 = Instantiate(Car3, transform.position, transform.rotation) as GameObject;
                        car3.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 4:
                    {
                        var car4 = Instantiate(Car4, transform.position, transform.rotation) as GameObject;
                        // Rotating by the zero vector leaves the clone's orientation as copied
                        // from the spawner.
                        car4.transform.Rotate(Vector3.forward * 0);
                        car4.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 5:
                    {
                        var car5 = Instantiate(Car5, transform.position, transform.rotation) as GameObject;
                        car5.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 6:
                    {
                        var car6 = Instantiate(Car6, transform.position, transform.rotation) as GameObject;
                        car6.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 7:
                    {
                        var car7 = Instantiate(Car7, transform.position, transform.rotation) as GameObject;
                        car7.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 8:
                    {
                        var car8 = Instantiate(Car8, transform.position, transform.rotation) as GameObject;
                        car8.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 9:
                    {
                        var car9 = Instantiate(Car9, transform.position, transform.rotation) as GameObject;
                        car9.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 10:
                    {
                        var car10 = Instantiate(Car10, transform.position, transform.rotation) as GameObject;
                        car10.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 11:
                    {
                        var car11 = Instantiate(Car11, transform.position, transform.rotation) as GameObject;
                        car11.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 12:
                    {
                        var car12 = Instantiate(Car12, transform.position, transform.rotation) as GameObject;
                        car12.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 13:
                    {
                        var car13 = Instantiate(Car13, transform.position, transform.rotation) as GameObject;
                        car13.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 14:
                    {
                        var car14 = Instantiate(Car14, transform.position, transform.rotation) as GameObject;
                        car14.transform.Rotate(Vector3.forward * 0);
                        car14.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 15:
                    {
                        var car15 = Instantiate(Car15, transform.position, transform.rotation) as GameObject;
                        car15.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 16:
                    {
                        var car16 = Instantiate(Car16, transform.position, transform.rotation) as GameObject;
                        car16.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 17:
                    {
                        var car17 = Instantiate(Car17, transform.position, transform.rotation) as GameObject;
                        car17.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 18:
                    {
                        var car18 = Instantiate(Car18, transform.position, transform.rotation) as GameObject;
                        car18.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 19:
                    {
                        var car19 = Instantiate(Car19, transform.position, transform.rotation) as GameObject;
                        car19.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 20:
                    {
                        var car20 = Instantiate(Car20, transform.position, transform.rotation) as GameObject;
                        car20.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 21:
                    {
                        var car21 = Instantiate(Car21, transform.position, transform.rotation) as GameObject;
                        car21.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 22:
                    {
                        var car22 = Instantiate(Car22, transform.position, transform.rotation) as GameObject;
                        car22.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 23:
                    {
                        var car23 = Instantiate(Car23, transform.position, transform.rotation) as GameObject;
                        car23.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 24:
                    {
                        var car24 = Instantiate(Car24, transform.position, transform.rotation) as GameObject;
                        car24.transform.Rotate(Vector3.forward * 0);
                        car24.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 25:
                    {
                        var car25 = Instantiate(Car25, transform.position, transform.rotation) as GameObject;
                        car25.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 26:
                    {
                        var car26 = Instantiate(Car26, transform.position, transform.rotation) as GameObject;
                        car26.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 27:
                    {
                        var car27 = Instantiate(Car27, transform.position, transform.rotation) as GameObject;
                        car27.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 28:
                    {
                        var car28 = Instantiate(Car28, transform.position, transform.rotation) as GameObject;
                        car28.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 29:
                    {
                        var car29 = Instantiate(Car29, transform.position, transform.rotation) as GameObject;
                        car29.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 30:
                    {
                        var car30 = Instantiate(Car30, transform.position, transform.rotation) as GameObject;
                        car30.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 31:
                    {
                        var car31 = Instantiate(Car31, transform.position, transform.rotation) as GameObject;
                        car31.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 32:
                    {
                        var car32 = Instantiate(Car32, transform.position, transform.rotation) as GameObject;
                        car32.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                case 33:
                    {
                        var car33 = Instantiate(Car33, transform.position, transform.rotation) as GameObject;
                        car33.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                        _counter = 0;
                        break;
                    }
                // Same body as case 4, giving Car4 its second share of the draws; cases 35 to 39
                // do the same for Car5 to Car9.
                case 34:
                {
                    var car4 = Instantiate(Car4, transform.position, transform.rotation) as GameObject;
                    car4.transform.Rotate(Vector3.forward * 0);
                    car4.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                    _counter = 0;
                    break;
                }
                case 35:
                {
                    var car5 = Instantiate(Car5, transform.position, transform.rotation) as GameObject;
                    car5.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                    _counter = 0;
                    break;
                }
                case 36:
                {
                    var car6 = Instantiate(Car6, transform.position, transform.rotation) as GameObject;
                    car6.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                    _counter = 0;
                    break;
                }
                case 37:
                {
                    var car7 = Instantiate(Car7, transform.position, transform.rotation) as GameObject;
                    car7.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                    _counter = 0;
                    break;
                }
                case 38:
                {
                    var car8 = Instantiate(Car8, transform.position, transform.rotation) as GameObject;
                    car8.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                    _counter = 0;
                    break;
                }
                case 39:
                {
                    var car9 = Instantiate(Car9, transform.position, transform.rotation) as GameObject;
                    car9.transform.Translate(Vector3.forward * _laneOffsets[lane]);
                    _counter = 0;
                    break;
                }
            }
        }
        else
        {
            // Only steps that do not spawn advance the count, so the spawn step itself is not
            // counted toward the next gap.
            _counter++;
        }
        
        // Cleared on every step past the two early returns, whether or not a car was made this
        // step.
        IsCreateCar.IsTrueCreateCar = false;

        _ini = false;
    }
}
