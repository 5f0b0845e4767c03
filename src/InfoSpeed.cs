/*
 * Each physics step, shows MovePlayer.SpeedPlay times 144, rounded: a SpeedPlay of 0.5 shows 72.
 */
using System;
using UnityEngine;

public class InfoSpeed : MonoBehaviour
{
	private TextMesh _textMesh;


	void Awake () {
		
		_textMesh = GetComponent("TextMesh") as TextMesh;
		
	}
	
	void FixedUpdate () {
		
		_textMesh.text = Convert.ToString(Math.Round(MovePlayer.SpeedPlay * 144f));
		
	}
}
