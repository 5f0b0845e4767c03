/*
 * At scene start, applies saved choices to the player: RU swaps the Gas and Brake materials, the
 * stored body colour picks the Body material, and the stored disk name moves that disk object into
 * place.
 */
using UnityEngine;

public class InPlayer : MonoBehaviour {

	public Material GasMat;
	public Material BrakeMat;
	
	public GameObject Gas;
	public GameObject Brake;

	public GameObject Body;
	
	public Material Red;
	public Material Black;
	public Material Yellow;
	public Material White;

	// Use this for initialization
	void Start () {
		
		if (PlayerPrefs.GetString ("Lang") == "RU")
		{
			Gas.GetComponent<Renderer>().material = GasMat;
			Brake.GetComponent<Renderer>().material = BrakeMat;
		}
		

		// An unmatched or unset name leaves the Body material as the scene set it.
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

		switch (PlayerPrefs.GetString ("CurrentDisk")) {
		case "Disk2":
			
			GameObject.Find ("Disk2").transform.localPosition = new Vector3 (-21.37f, -0.02f, -1.97f);
			break;
		case "Disk3":
			
			GameObject.Find ("Disk3").transform.localPosition = new Vector3 (-25.9f, 11.9f, -55.8f);
			break;
		case "Disk4":
			
			GameObject.Find ("Disk4").transform.localPosition = new Vector3 (5.35f, 8.3f, -21.13f);
			break;
		// Catches an unset key and any unknown value; saving Disk1 keeps later reads consistent
		// with what was placed.
		default:
			
			GameObject.Find ("Disk1").transform.localPosition = new Vector3 (10.88365f, 8.289997f, -22.82687f);
			PlayerPrefs.SetString ("CurrentDisk", "Disk1");
			break;
		}
		
	}
	

}
