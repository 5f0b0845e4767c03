using System;
using UnityEngine;

/// <summary>
/// Shows MovePlayer.SpeedPlay scaled by 144 and rounded, e.g. 0.5 gives 72.
/// </summary>
public class InfoSpeed : MonoBehaviour
{
    private string _info;

	private TextMesh _textMesh;


	void Awake () {
		
		_textMesh = GetComponent("TextMesh") as TextMesh;
		
	}
	
	void FixedUpdate () {
		
		_info = null;
		_info = Convert.ToString(Math.Round(MovePlayer.SpeedPlay * 144f));

		_textMesh.text = _info;
		
	}
}
