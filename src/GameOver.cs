/*
 * Handles the two buttons on the game-over screen. Each frame it raycasts from every touch that
 * began and keeps the name of the last object hit. "Restart" and "Menu" both add this run's
 * MovePlayer.Score to the saved "Score" total, load their scene, and reset the shared drop, pause,
 * score and speed statics.
 */
using UnityEngine;
using System;

public class GameOver : MonoBehaviour
{
    string _nameObject;
    float _score;


    void Update()
    {
        _nameObject = null;

        for (int i = 0; i < Input.touchCount; ++i) // поиск объекта по клику
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                var ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                {
                    _nameObject = hit.transform.gameObject.name;
                }
            }

        // ReSharper disable once SwitchStatementMissingSomeCases
        switch (_nameObject)
        {
            case "Restart":
                _score = PlayerPrefs.GetInt("Score") + MovePlayer.Score;
                // The float sum is rounded with Math.Round's default to-even rule before saving,
                // so a total of 12.5 stores 12 and 13.5 stores 14.
                PlayerPrefs.SetInt("Score", (int)Math.Round(_score));
                Application.LoadLevel("Game");
                Drop.IsTrueDrop = false;
                Pause.IsTruePause = false;
                MovePlayer.Score = 0;
                MovePlayer.SpeedPlay = 0.14f;
                break;

            case "Menu":
                _score = PlayerPrefs.GetInt("Score") + MovePlayer.Score;
                PlayerPrefs.SetInt("Score", (int)Math.Round(_score));
                Application.LoadLevel("Menu");
                Drop.IsTrueDrop = false;
                Pause.IsTruePause = false;
                MovePlayer.SpeedPlay = 0.14f;
                MovePlayer.Score = 0;
                break;
        }
    }
}
