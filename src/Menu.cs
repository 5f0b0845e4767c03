/*
 * Handles clicks on menu buttons. Each button carries this script, and the switch runs on the
 * clicked object's own name. A click loads a scene, quits, saves a setting, or moves the main
 * camera (found in Awake) to another panel position along z. Unknown names do nothing.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    private GameObject _camera;
    private int _counter;

    private void Awake()
    {
        _camera = GameObject.FindGameObjectWithTag("MainCamera");
    }

    private void OnMouseDown()
    {
        switch (gameObject.name)
        {
            case "NewGame":
                Application.LoadLevel("Game");
                break;
            case "Garage":
                Application.LoadLevel("Garage");
                break;
            case "Exit":
                // Each panel has its own camera z. Exit moves to 0, No and BackMenu to -32,
                // Settings and BackSettings to -64, Calibration and BackCalibration to -96, and
                // Start to -128.
                _camera.transform.localPosition = new Vector3(-9f, 16f, 0f);
                break;
            case "Yes":
                Application.Quit();
                break;
            case "No":
                _camera.transform.localPosition = new Vector3(-9f, 16f, -32f);
                break;
            case "Settings":
                _camera.transform.localPosition = new Vector3(-9f, 16f, -64f);
                break;
            case "LangRU":
                PlayerPrefs.SetString("Lang", "RU");
                break;
            case "LangEN":
                PlayerPrefs.SetString("Lang", "EN");
                // Counts taps on this instance. Only the fifteenth tap exactly adds 5000 to the
                // saved Score.
                _counter++;
                if (_counter == 15)
                {
                    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 5000);
                }
                break;
            case "Calibration":
                _camera.transform.localPosition = new Vector3(-9f, 16f, -96f);
                break;
            case "BackMenu":
                _camera.transform.localPosition = new Vector3(-9f, 16f, -32f);
                _counter = 0;
                break;
            case "BackSettings":
                _camera.transform.localPosition = new Vector3(-9f, 16f, -64f);
                break;
            case "BackCalibration":
                _camera.transform.localPosition = new Vector3(-9f, 16f, -96f);
                break;
            case "Start":
                // Stores the negated current x tilt, which MovePlayer adds to every reading, so
                // this pose later steers as zero.
                PlayerPrefs.SetFloat("Calibr", -Input.acceleration.x);
                _camera.transform.localPosition = new Vector3(-9f, 16f, -128f);
                break;
        }
    }
}
