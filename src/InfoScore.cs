using System;
using UnityEngine;

/// <summary>
/// Shows the current run's MovePlayer.Score, rounded to a whole number, every physics step.
/// </summary>
public class InfoScore : MonoBehaviour
{
    string _info;
    TextMesh _textMesh;


    void Awake()
    {
        _textMesh = GetComponent("TextMesh") as TextMesh;
    }

    void FixedUpdate()
    {
        _info = null;
        _info = Convert.ToString(Math.Round(MovePlayer.Score));

        _textMesh.text = _info;

    }
}
