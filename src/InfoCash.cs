/*
 * Each physics step, shows the stored Score integer in this TextMesh; unset shows 0.
 */
using System;
using UnityEngine;

public class InfoCash : MonoBehaviour {

	TextMesh _textMesh;


	void Awake () {
		
		_textMesh = GetComponent("TextMesh") as TextMesh;
		
	}
	
	void FixedUpdate () {
		
		_textMesh.text = Convert.ToString(PlayerPrefs.GetInt("Score"));

	}
}
