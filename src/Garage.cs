/*
 * Runs a touch-driven garage screen: it restores the saved body colour and wheel disk, rotates the
 * model on finger drags, and turns taps on named colliders into menu actions. Each frame Update
 * stores the name of the tapped object in _nameObject. A chain of blocks keyed by the string state
 * in _buff then handles that name for the main, paint, upgrade or disk menu. Purchases are kept in
 * PlayerPrefs: "Score" is the balance, "CurrentBody" and "CurrentDisk" hold the selections, and
 * "BuyBody…", "BuyDisk…" and "…Level" keys hold what has been bought. Menus and prompts are shown
 * and hidden by moving their local positions.
 */
using UnityEngine;

public class Garage : MonoBehaviour {
	public GameObject Body;
	public Material Red;
	public Material Black;
	public Material Yellow;
	public Material White;
	/// <summary>
	/// Name of the object hit by a touch that began this frame, or null. It is cleared at the start
	/// of every Update, so a tap is acted on for one frame only.
	/// </summary>
	public static string _nameObject;
	/// <summary>
	/// Which menu is open: "null" (the text, not a null reference) for the main menu, otherwise
	/// "Paint", "Up" or "Disk".
	/// </summary>
	string _buff = "null";
	/// <summary>
	/// Colour waiting for a Yes/No or OK answer in the paint menu; "null" means no prompt is open
	/// there.
	/// </summary>
	string _buffMat = "null";
	string _buffUp = "null";
	string _buffDisk = "null";


	/// <summary>
	/// Restores the saved look. An unknown or empty "CurrentBody" leaves the renderer's material
	/// unchanged.
	/// </summary>
	void Start () {
	
		switch (PlayerPrefs.GetString ("CurrentBody")) {
		case "Red": 
			Body.GetComponent<Renderer>().material = Red;
			break;
		case "Black":
			Body.GetComponent<Renderer>().material = Black;
			break;
		case "Yellow":
			Body.GetComponent<Renderer>().material = Yellow;
			break;
		case "White":
			Body.GetComponent<Renderer>().material = White;
			break;
		}

		// Each disk is a scene object named after its key. The selected one is moved to its own
		// fitted position. Any value other than Disk2–Disk4, including the empty string on a first
		// run, falls back to Disk1 and saves "Disk1" so later swaps have an object to find.
		switch (PlayerPrefs.GetString ("CurrentDisk")) {
		case "Disk2": 
			GameObject.Find("Disk2").transform.localPosition = new Vector3( -21.37f, -0.02f, -1.97f);
			break;
		case "Disk3":
			GameObject.Find("Disk3").transform.localPosition = new Vector3(-25.9f, 11.9f, -55.8f);
			break;
		case "Disk4":
			GameObject.Find("Disk4").transform.localPosition = new Vector3(5.35f, 8.3f, -21.13f);
			break;
		default:
			GameObject.Find("Disk1").transform.localPosition = new Vector3(10.88365f, 8.289997f, -22.82687f);
			PlayerPrefs.SetString("CurrentDisk", "Disk1");
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {



		// Reset before reading touches so a name from an earlier frame cannot trigger an action
		// again.
		_nameObject = null;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			// Each moving finger turns the model about its Y axis by the negative of its
			// horizontal pixel delta, read as degrees. Two fingers moving in the same frame add
			// their turns together.
			if(touch.phase == TouchPhase.Moved)
			{
				gameObject.transform.Rotate(0f, -Input.GetTouch(i).deltaPosition.x, 0f );
			}
		}
		
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			// Only touches that begin this frame count as taps. With several new touches, the last
			// one that hits a collider sets the name.
			if(touch.phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit, float.PositiveInfinity))
				{
					_nameObject = null;
					_nameObject = hit.transform.gameObject.name;
				}
			}
		}

		// The main menu is handled before the sub-menus. A sub-menu "Back" sets _buff to "null"
		// later in the frame, and with this order that tap cannot also reach the main menu's
		// "Back", which loads the "Menu" scene. When a case here switches _buff, the blocks below
		// still run this frame, but the same name ("Painting", "Upgrade", "Disk") matches none of
		// their cases.
		if (_buff == "null") {
			switch (_nameObject) {
			case "Painting":
				// Opening a sub-menu moves MainMenu to one position and the chosen sub-menu to
				// another. "Back" in each sub-menu reverses this.
				GameObject.Find("MainMenu").transform.localPosition = new Vector3(174.14f, -70.65f, 89f);
				GameObject.Find("PaintMenu").transform.localPosition = new Vector3(166.08f, -22.71f, 117.82f);
				_buff = "Paint";
				break;
			case "Upgrade":
				GameObject.Find("MainMenu").transform.localPosition = new Vector3(174.14f, -70.65f, 89f);
				GameObject.Find("UpMenu").transform.localPosition = new Vector3(169.87f, -49f, 89f);
				_buff = "Up";
				break;
			case "Disk":
				GameObject.Find("MainMenu").transform.localPosition = new Vector3(174.14f, -70.65f, 89f);
				GameObject.Find("DiskMenu").transform.localPosition = new Vector3(166.79f, -22.42f, 117.78f);
				_buff = "Disk";
				break;
			case "Back":
				Application.LoadLevel("Menu");			
				break;
			}
		}

		if (_buff == "Paint") {
			// While a prompt is pending (_buffMat not "null"), taps on colours are ignored and
			// only Yes, No or OK are handled.
			if (_buffMat == "null"){
				switch (_nameObject) {
				// Red needs no purchase key and is always applied at once.
				case "Red":
					Body.GetComponent<Renderer>().material = Red;
					PlayerPrefs.SetString("CurrentBody", "Red");
					break;
				case "Black":
					// A colour that is already bought is applied at once. Otherwise a balance of
					// at least 500 opens Confirmation and a lower balance opens Error. Both paths
					// record the colour so the next tap is handled as an answer to the prompt.
					if(PlayerPrefs.GetString("BuyBodyBlack") == "yes")
					{
						Body.GetComponent<Renderer>().material = Black;
						PlayerPrefs.SetString ("CurrentBody", "Black");
					}
					else if(PlayerPrefs.GetInt("Score") >= 500)
					{
						GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
						_buffMat = "Black";
					}
					else
					{
						GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
						_buffMat = "Black";
					}
					break;
				case "Yellow":
					if(PlayerPrefs.GetString("BuyBodyYellow") == "yes")
					{
						Body.GetComponent<Renderer>().material = Yellow;
						PlayerPrefs.SetString ("CurrentBody", "Yellow");
					}
					else if(PlayerPrefs.GetInt("Score") >= 500)
					{
						GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
						_buffMat = "Yellow";
					}
					else
					{
						GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
						_buffMat = "Yellow";
					}
					break;
				case "White":
					if(PlayerPrefs.GetString("BuyBodyWhite") == "yes")
					{
						Body.GetComponent<Renderer>().material = White;
						PlayerPrefs.SetString ("CurrentBody", "White");
					}
					else if(PlayerPrefs.GetInt("Score") >= 500)
					{
						GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
						_buffMat = "White";
					}
					else
					{
						GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
						_buffMat = "White";
					}
					break;
				case "Back":
					GameObject.Find("PaintMenu").transform.localPosition = new Vector3(162.73f, -6.94f, 117.82f);
					_buff = "null";
					GameObject.Find("MainMenu").transform.localPosition = new Vector3(169.87f, -49f, 89f);
					break;
				}
			}else{
				switch (_nameObject) {
				case "Yes":
					GameObject.Find("Confirmation").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					// The pending colour is applied to the body material, then recorded as bought
					// and as current.
					switch (_buffMat){
					case "Black":
						Body.GetComponent<Renderer>().material = Black;
						break;
					case "Yellow":
						Body.GetComponent<Renderer>().material = Yellow;
						break;
					case "White":
						Body.GetComponent<Renderer>().material = White;
						break;
					}
					// The key is built from the pending name, for example "Black" gives
					// "BuyBodyBlack", the same key the purchase check reads. Score is not checked
					// again here; the check was made when Confirmation opened.
					PlayerPrefs.SetString ("BuyBody" + _buffMat, "yes");
					PlayerPrefs.SetString ("CurrentBody", _buffMat);
					PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 500);
					_buffMat = "null";
					break;
				// No and OK both close their prompt and clear the pending colour without changing
				// any saved value.
				case "No":
					GameObject.Find("Confirmation").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					_buffMat = "null";
					break;
				case "OK":
					GameObject.Find("Error").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					_buffMat = "null";
					break;
				}
			}
		}

		if (_buff == "Up") {

			if (_buffUp == "null"){
				// Upgrade prices depend on the saved level: level 0 (or an unset key) costs 1000,
				// level 1 costs 2000, level 2 costs 3000, and level 3 opens Max instead of a
				// purchase prompt.
				switch (_nameObject) {
				case "Braking":
					// Level is declared in the first case and assigned again in the later ones.
					// This works because a switch body shares one scope.
					int Level = PlayerPrefs.GetInt("BrakingLevel");
					switch(Level){
					case 1:
						if(PlayerPrefs.GetInt("Score") >= 2000)
						{
							GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							// Every path records the stat, including Error and Max, so the
							// following taps go to the answer branch until OK or No clears it.
							_buffUp= "Braking";
						}
						else
						{
							GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffUp = "Braking";
						}
						break;
					case 2:
						if (PlayerPrefs.GetInt ("Score") >= 3000) {
							GameObject.Find ("Confirmation").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp= "Braking";
						} else {
							GameObject.Find ("Error").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp = "Braking";
						}
						break;
					case 3:
						GameObject.Find ("Max").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
						_buffUp= "Braking";
						break;
					default:
						if (PlayerPrefs.GetInt ("Score") >= 1000) {
							GameObject.Find ("Confirmation").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp= "Braking";
						} else {
							GameObject.Find ("Error").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp = "Braking";
						}
						break;
					}
					break;

				case "Speed":
					Level = PlayerPrefs.GetInt("SpeedLevel");
					switch(Level){
					case 1:
						if(PlayerPrefs.GetInt("Score") >= 2000)
						{
							GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffUp= "Speed";
						}
						else
						{
							GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffUp = "Speed";
						}
						break;
					case 2:
						if (PlayerPrefs.GetInt ("Score") >= 3000) {
							GameObject.Find ("Confirmation").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp= "Speed";
						} else {
							GameObject.Find ("Error").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp = "Speed";
						}
						break;
					case 3:
						GameObject.Find ("Max").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
						_buffUp= "Speed";
						break;
					default:
						if (PlayerPrefs.GetInt ("Score") >= 1000) {
							GameObject.Find ("Confirmation").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp= "Speed";
						} else {
							GameObject.Find ("Error").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp = "Speed";
						}
						break;
					}
					break;

				// "Controll" is used exactly as spelled here. It must match the collider's name
				// and the "ControllLevel" key built later from _buffUp + "Level".
				case "Controll":
					Level = PlayerPrefs.GetInt("ControllLevel");
					switch(Level){
					case 1:
						if(PlayerPrefs.GetInt("Score") >= 2000)
						{
							GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffUp= "Controll";
						}
						else
						{
							GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffUp = "Controll";
						}
						break;
					case 2:
						if (PlayerPrefs.GetInt ("Score") >= 3000) {
							GameObject.Find ("Confirmation").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp= "Controll";
						} else {
							GameObject.Find ("Error").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp = "Controll";
						}
						break;
					case 3:
						GameObject.Find ("Max").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
						_buffUp= "Controll";
						break;
					default:
						if (PlayerPrefs.GetInt ("Score") >= 1000) {
							GameObject.Find ("Confirmation").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp= "Controll";
						} else {
							GameObject.Find ("Error").transform.localPosition = new Vector3 (183.57f, -34.32f, 103.9f);
							_buffUp = "Controll";
						}
						break;
					}
					break;
				case "Back":
					GameObject.Find("UpMenu").transform.localPosition = new Vector3(174.14f, -70.65f, 89f);
					_buff = "null";
					GameObject.Find("MainMenu").transform.localPosition = new Vector3(169.87f, -49f, 89f);
					break;
				}
			}else{
				switch (_nameObject) {
				case "Yes":
					GameObject.Find("Confirmation").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					// The price is chosen from the level before it is raised. Example: SpeedLevel
					// 1 and Score 2500 gives Score 500, and then SpeedLevel becomes 2.
					switch (_buffUp){
					case "Speed":
						switch(PlayerPrefs.GetInt("SpeedLevel")){
						case 1:
							PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 2000);
							break;
						case 2:
							PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 3000);
							break;
						default:
							PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 1000);
							break;
						}
						break;
					case "Controll":
						switch(PlayerPrefs.GetInt("ControllLevel")){
						case 1:
							PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 2000);
							break;
						case 2:
							PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 3000);
							break;
						default:
							PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 1000);
							break;
						}
						break;
					case "Braking":
						switch(PlayerPrefs.GetInt("BrakingLevel")){
						case 1:
							PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 2000);
							break;
						case 2:
							PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 3000);
							break;
						default:
							PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 1000);
							break;
						}
						break;
					}
					// Raises the level stored under the stat's key, for example "Speed" gives
					// "SpeedLevel". Each of the three stats therefore stops at level 3, when the
					// Max prompt appears.
					PlayerPrefs.SetInt(_buffUp + "Level", PlayerPrefs.GetInt(_buffUp + "Level") + 1);
					_buffUp = "null";
					break;
				case "No":
					GameObject.Find("Confirmation").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					_buffUp = "null";
					break;
				case "OK":
					// OK is used by both the Max and Error prompts, so both are moved back to
					// their closed position whichever one is open.
					GameObject.Find("Max").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					GameObject.Find("Error").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					_buffUp = "null";
					break;
				}
			}
		}

		if (_buff == "Disk") {
			// Disk swaps move the disk named in "CurrentDisk" to a shared spare position and move
			// the new disk to its fitted position. "CurrentDisk" must therefore always name an
			// existing object, and Start makes sure of this.
			if (_buffDisk == "null"){
				switch (_nameObject) {
				case "DiskMod1":
					// Disk1 needs no purchase and is swapped in directly. Tapping the disk that is
					// already current does nothing.
					if(PlayerPrefs.GetString("CurrentDisk") != "Disk1")
					{
						GameObject.Find ("Disk1").transform.localPosition = new Vector3 (10.88365f, 8.289997f, -22.82687f);
						GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
						PlayerPrefs.SetString ("CurrentDisk", "Disk1");
					}
					break;

				case "DiskMod2":
					if(PlayerPrefs.GetString("CurrentDisk") != "Disk2")
					{
						// A bought disk is swapped in at once. An unbought one costs 1000: enough
						// Score opens Confirmation, otherwise Error opens. The disk is recorded as
						// pending in either case.
						if(PlayerPrefs.GetString("BuyDisk2") == "yes")
						{
							GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
							GameObject.Find ("Disk2").transform.localPosition = new Vector3 (-21.37f, -0.02f, -1.97f);
							PlayerPrefs.SetString ("CurrentDisk", "Disk2");
						}
						else if(PlayerPrefs.GetInt("Score") >= 1000)
						{
							GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffDisk = "Disk2";
						}
						else
						{
							GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffDisk = "Disk2";
						}
					}
					break;

				case "DiskMod3":
					if(PlayerPrefs.GetString("CurrentDisk") != "Disk3")
					{
						if(PlayerPrefs.GetString("BuyDisk3") == "yes")
						{
							GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
							GameObject.Find ("Disk3").transform.localPosition = new Vector3 (-25.9f, 11.9f, -55.8f);
							PlayerPrefs.SetString ("CurrentDisk", "Disk3");
						}
						else if(PlayerPrefs.GetInt("Score") >= 1000)
						{
							GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffDisk = "Disk3";
						}
						else
						{
							GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffDisk = "Disk3";
						}
					}
					break;

				case "DiskMod4":
					if(PlayerPrefs.GetString("CurrentDisk") != "Disk4")
					{
						if(PlayerPrefs.GetString("BuyDisk4") == "yes")
						{
							GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
							GameObject.Find ("Disk4").transform.localPosition = new Vector3 (5.35f, 8.3f, -21.13f);
							PlayerPrefs.SetString ("CurrentDisk", "Disk4");
						}
						else if(PlayerPrefs.GetInt("Score") >= 1000)
						{
							GameObject.Find("Confirmation").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffDisk = "Disk4";
						}
						else
						{
							GameObject.Find("Error").transform.localPosition = new Vector3(183.57f, -34.32f, 103.9f);
							_buffDisk = "Disk4";
						}
					}
					break;

				case "Back":
					GameObject.Find("DiskMenu").transform.localPosition = new Vector3(163.44f, -6.65f, 117.78f);
					_buff = "null";
					GameObject.Find("MainMenu").transform.localPosition = new Vector3(169.87f, -49f, 89f);
					break;
				}
			}else{
				switch (_nameObject) {
				case "Yes":
					GameObject.Find("Confirmation").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					// The old disk is moved away before "CurrentDisk" is overwritten below,
					// because its name is read from that key.
					switch (_buffDisk){
					case "Disk2":
						GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
						GameObject.Find("Disk2").transform.localPosition = new Vector3( -21.37f, -0.02f, -1.97f);
						break;
					case "Disk3":
						GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
						GameObject.Find("Disk3").transform.localPosition = new Vector3(-25.9f, 11.9f, -55.8f);
						break;
					case "Disk4":
						GameObject.Find(PlayerPrefs.GetString("CurrentDisk")).transform.localPosition = new Vector3(12.6f, -22.6f, -22.7f);
						GameObject.Find("Disk4").transform.localPosition = new Vector3(5.35f, 8.3f, -21.13f);
						break;
					}
					// The key is "Buy" plus the disk name, for example "BuyDisk2", which matches
					// the check in the selection branch. A fixed 1000 is deducted, the same price
					// that check used.
					PlayerPrefs.SetString("Buy" + _buffDisk, "yes");
					PlayerPrefs.SetString ("CurrentDisk", _buffDisk);
					PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 1000);
					_buffDisk = "null";
					break;
				case "No":
					GameObject.Find("Confirmation").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					_buffDisk = "null";
					break;
				// OK closes the Error prompt and clears the pending disk with no purchase.
				case "OK":
					GameObject.Find("Error").transform.localPosition = new Vector3(192f, -73.9f, 103.9f);
					_buffDisk = "null";
					break;
				}
			}
		}
	}
}
