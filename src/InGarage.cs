/*
 * Each physics step, sets this TextMesh's text from PlayerPrefs, picking the check by the name of
 * the GameObject it sits on. Body and disk labels show a fixed number until their key reads "yes",
 * then a single space. Level labels show a number that rises with the stored level and turn to a
 * single space at level 3. An object name outside these nine checks leaves the text untouched.
 */
using UnityEngine;

public class InGarage : MonoBehaviour {


	string _lang;
	TextMesh _textMesh;

	void Awake () {

		// Needs a TextMesh on this object, or FixedUpdate throws on its first access.
		_textMesh = GetComponent("TextMesh") as TextMesh;

	}
	
	void FixedUpdate () {

		if (_textMesh.name == "BlackInfo")
		{

			// An unset key reads as an empty string and falls to default, so the number shows.
			switch (PlayerPrefs.GetString ("BuyBodyBlack"))
			{
			case "yes" :
				_textMesh.text = " ";
				break;
			default :

				_textMesh.text = "500";

				break;
			}
		}

		if (_textMesh.name == "YellowInfo")
		{
			
			switch (PlayerPrefs.GetString ("BuyBodyYellow"))
			{
			case "yes" :
				_textMesh.text = " ";
				break;
			default :
				
				_textMesh.text = "500";
				
				break;
			}
		}

		if (_textMesh.name == "WhiteInfo")
		{
			
			switch (PlayerPrefs.GetString ("BuyBodyWhite"))
			{
			case "yes" :
				_textMesh.text = " ";
				break;
			default :
				
				_textMesh.text = "500";
				
				break;
			}
		}
				
		if (_textMesh.name == "DiskMod2Info")
		{
					
			switch (PlayerPrefs.GetString ("BuyDisk2"))
			{
			case "yes" :
				_textMesh.text = " ";
				break;
			default :
						
				_textMesh.text = "1000";
						
				break;
			}
		}
				
		if (_textMesh.name == "DiskMod3Info")
		{
					
			switch (PlayerPrefs.GetString ("BuyDisk3"))
			{
			case "yes" :
				_textMesh.text = " ";
				break;
			default :
						
				_textMesh.text = "1000";
						
				break;
			}
		}
				
		if (_textMesh.name == "DiskMod4Info")
		{
					
			switch (PlayerPrefs.GetString ("BuyDisk4"))
			{
			case "yes" :
				_textMesh.text = " ";
				break;
			default :
						
				_textMesh.text = "1000";
						
				break;
			}
		}
				
		if (_textMesh.name == "SpeedInfo")
		{
					
			// An unset key reads 0 and lands in default. 0 shows 1000, 1 shows 2000, 2 shows 3000,
			// 3 shows a space, and any other value shows 1000.
			switch (PlayerPrefs.GetInt ("SpeedLevel"))
			{
			case 1 :
				_textMesh.text = "2000";
				break;
			case 2 :
				_textMesh.text = "3000";
				break;
			case 3 :
				_textMesh.text = " ";
				break;
			default :
						
				_textMesh.text = "1000";
						
				break;
			}
		}
				
		if (_textMesh.name == "BrakingInfo")
		{
					
			switch (PlayerPrefs.GetInt ("BrakingLevel"))
			{
			case 1 :
				_textMesh.text = "2000";
				break;
			case 2 :
				_textMesh.text = "3000";
				break;
			case 3 :
				_textMesh.text = " ";
				break;
			default :
						
				_textMesh.text = "1000";
						
				break;
			}
		}
				
		if (_textMesh.name == "ControllInfo")
		{
					
			switch (PlayerPrefs.GetInt ("ControllLevel"))
			{
			case 1 :
				_textMesh.text = "2000";
				break;
			case 2 :
				_textMesh.text = "3000";
				break;
			case 3 :
				_textMesh.text = " ";
				break;
			default :
						
				_textMesh.text = "1000";
						
				break;
			}
		}

	}
}
