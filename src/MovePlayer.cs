/*
 * Steers and throttles the player car each unpaused physics step and holds shared static state:
 * SpeedPlay, which obstacles, terrain and the disk read, and Score. Awake turns saved upgrade
 * levels into braking, handling and top speed. FixedUpdate then applies calibrated tilt steering
 * inside a z range, followed by touch or keyboard throttle. Awake does not reset SpeedPlay or
 * Score.
 */
using System;
using UnityEngine;

public class MovePlayer : MonoBehaviour
{
    public static float Score;
    private static float _tilt;
    private static float _calibr;
    private static float _factor;
    public static float _maxSpeed;
    private static int _controll;
    private static float  _braking;

    public static float SpeedPlay = 0.14f;

	private static float _speedUpDivisor=300;


    private void Awake()
    {
        _calibr = PlayerPrefs.GetFloat("Calibr");

        // A missing level key reads as 0. A key that is missing or outside 1-3 falls to the
        // default branch, which holds the weakest value of each setting.
        switch (PlayerPrefs.GetInt("BrakingLevel"))
        {
            case 1:
                _braking = 0.006f;
                break;
            case 2:
                _braking = 0.0086f;
                break;
            case 3:
                _braking = 0.017f;
                break;
            default:
                _braking = 0.0043f;
                break;
        }

        switch (PlayerPrefs.GetInt("ControllLevel"))
        {
            case 1:
                _controll = 9;
                break;
            case 2:
                _controll = 8;
                break;
            case 3:
                _controll = 7;
                break;
            default:
                _controll = 10;
                break;
        }
        switch (PlayerPrefs.GetInt("SpeedLevel"))
        {
            case 1:
                _maxSpeed = 0.75f;
                break;
            case 2:
                _maxSpeed = 0.86f;
                break;
            case 3:
                _maxSpeed = 1f;
                break;
            default:
                _maxSpeed = 0.66f;
                break;
        }
    }

    private void FixedUpdate()
    {
        if (Pause.IsTruePause)
        {
            return;
        }
        // Calibr holds the negated reading taken at calibration, so holding the device in that
        // pose gives a tilt of 0.
        _tilt = Input.acceleration.x + _calibr;
        // Steering gain falls with speed. SpeedPlay 0.14 with _controll 10 gives 14.46·e^-0.459/10
        // ≈ 0.91. At 0.66 it would be ≈ 0.17, so the 0.3 floor applies.
        _factor = ((float) (14.46f*Math.Exp(-0.328f*SpeedPlay*10)))/_controll;

        if (_factor < 0.3f)
        {
            _factor = 0.3f;
        }

        // Sideways motion stops only when the car is past a z limit and the tilt points further
        // out; tilting back inward still moves it.
        if ((transform.position.z <= -4.623f) && (_tilt < 0f))
        {
        }
        else if ((transform.position.z >= 4.668f) && (_tilt > 0f))
        {
        }
        else
        {
            gameObject.transform.Translate(-(_tilt*SpeedPlay*_factor), 0f, 0f);
        }

        if (TouchScreenGame.IsTrueSpeedUp || Input.GetKey("w"))
        {
            // Each step closes 1/300 of the gap to _maxSpeed. From 0.14 toward 0.66, the first
            // step adds about 0.0017.
            if(SpeedPlay<_maxSpeed)
            SpeedPlay += (_maxSpeed-SpeedPlay)/_speedUpDivisor;
        }

        if (TouchScreenGame.IsTrueSpeedDown || Input.GetKey("s"))
        {
            if (SpeedPlay > 0.14f)
            {
                SpeedPlay -= _braking;
            }
        }

        // Score grows only above 0.4, by SpeedPlay/13 per step.
        if (SpeedPlay > 0.4)
        {
            Score += SpeedPlay/13;
        }
    }
}
