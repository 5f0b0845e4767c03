using System;
using UnityEngine;

/// <summary>
/// Shows the stored integer "Score" as cash text, refreshed every physics step.
/// </summary>
public class InfoCash : MonoBehaviour {

	string _info;
	TextMesh _textMesh;


	void Awake () {
		
		_textMesh = GetComponent("TextMesh") as TextMesh;
		
	}
	
	void FixedUpdate () {
		
		_info = null;
		_info = Convert.ToString(PlayerPrefs.GetInt("Score"));
		
		_textMesh.text = _info;

	}
}
