/*
 * Each physics step, shows the saved integer Score from PlayerPrefs, or 0 when none is stored.
 */
using System;
using UnityEngine;

public class InfoCalibr : MonoBehaviour {

	TextMesh _textMesh;
	
	
	void Awake () {
		
		_textMesh = GetComponent("TextMesh") as TextMesh;
		
	}

	void FixedUpdate () {

		_textMesh.text = Convert.ToString(PlayerPrefs.GetInt("Score"));
	
	}
}
