/*
 * Each physics step, shows MovePlayer.Score rounded by Math.Round, which sends halves to even, so
 * 2.5 shows 2.
 */
using System;
using UnityEngine;

public class InfoScore : MonoBehaviour
{
    TextMesh _textMesh;


    void Awake()
    {
        _textMesh = GetComponent("TextMesh") as TextMesh;
    }

    void FixedUpdate()
    {
        _textMesh.text = Convert.ToString(Math.Round(MovePlayer.Score));

    }
}
