/*
 * Clones one terrain piece at this object's position and rotation on each physics step in which
 * the static TrueTerrain.IsTrueTerrain flag is set, then clears that flag on every step, whether
 * it was set or not. _count chooses which prefab field is cloned. It is wrapped from 3 back to 0
 * just before the switch, so successive pieces come from cases 0, 1 and 2 and then repeat. Because
 * the flag is cleared here, each further piece needs the flag to be set true again before a later
 * step.
 */
using UnityEngine;

public class CreateTerrain : MonoBehaviour
{
    /// <summary>
    /// Prefab fields assigned through the Inspector; the switch below picks one by _count.
    /// </summary>
    public GameObject Terrain0;
    public GameObject Terrain1;
    public GameObject Terrain2;
    public GameObject Terrain3;
    public GameObject Terrain4;
    public GameObject Terrain5;
    public GameObject Terrain6;
    public GameObject Terrain7;
    public GameObject Terrain8;
    public GameObject Terrain9;
    public GameObject Terrain10;
    public GameObject Terrain11;
    public GameObject Terrain12;

    /// <summary>
    /// Index of the next piece. It persists between steps and advances only when a piece is cloned.
    /// </summary>
    private int _count;

    /// <summary>
    /// Runs once per fixed step, so at most one piece is cloned per step, however often the flag is
    /// set in between.
    /// </summary>
    private void FixedUpdate()
    {

        if (TrueTerrain.IsTrueTerrain)
        {
            // The wrap happens before cloning rather than after the increment, so _count can rest
            // at 3 between spawns. Trace: 0 clones Terrain0 and becomes 1, 1 clones Terrain1, 2
            // clones Terrain2 and leaves 3, and the next raised flag resets it to 0 and clones
            // Terrain0 again.
            if (_count == 3)
            {
                _count = 0;
            }
            switch (_count)
            {
                case 0:
                    {
                        // The clone takes this spawner's position and rotation; the zero rotation
                        // and zero translation after it leave both as copied.
                        var terrain0 = Instantiate(Terrain0, transform.position, transform.rotation) as GameObject;
                        terrain0.transform.Rotate(Vector3.forward * 0);
                        terrain0.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 1:
                    {
                        var terrain1 = Instantiate(Terrain1, transform.position, transform.rotation) as GameObject;
                        terrain1.transform.Rotate(Vector3.forward * 0);
                        terrain1.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 2:
                    {
                        var terrain2 = Instantiate(Terrain2, transform.position, transform.rotation) as GameObject;
                        terrain2.transform.Rotate(Vector3.forward * 0);
                        terrain2.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 3:
                    {
                        var terrain3 = Instantiate(Terrain3, transform.position, transform.rotation) as GameObject;
                        terrain3.transform.Rotate(Vector3.forward * 0);
                        terrain3.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 4:
                    {
                        var terrain4 = Instantiate(Terrain4, transform.position, transform.rotation) as GameObject;
                        terrain4.transform.Rotate(Vector3.forward * 0);
                        terrain4.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 5:
                    {
                        var terrain5 = Instantiate(Terrain5, transform.position, transform.rotation) as GameObject;
                        terrain5.transform.Rotate(Vector3.forward * 0);
                        terrain5.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 6:
                    {
                        var terrain6 = Instantiate(Terrain6, transform.position, transform.rotation) as GameObject;
                        terrain6.transform.Rotate(Vector3.forward * 0);
                        terrain6.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 7:
                    {
                        var terrain7 = Instantiate(Terrain7, transform.position, transform.rotation) as GameObject;
                        terrain7.transform.Rotate(Vector3.forward * 0);
                        terrain7.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 8:
                    {
                        var terrain8 = Instantiate(Terrain8, transform.position, transform.rotation) as GameObject;
                        terrain8.transform.Rotate(Vector3.forward * 0);
                        terrain8.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 9:
                    {
                        var terrain9 = Instantiate(Terrain9, transform.position, transform.rotation) as GameObject;
                        terrain9.transform.Rotate(Vector3.forward * 0);
                        terrain9.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 10:
                    {
                        var terrain10 = Instantiate(Terrain10, transform.position, transform.rotation) as GameObject;
                        terrain10.transform.Rotate(Vector3.forward * 0);
                        terrain10.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 11:
                    {
                        var terrain11 = Instantiate(Terrain11, transform.position, transform.rotation) as GameObject;
                        terrain11.transform.Rotate(Vector3.forward * 0);
                        terrain11.transform.Translate(Vector3.forward * 0);
                        break;
                    }
                case 12:
                    {
                        var terrain12 = Instantiate(Terrain12, transform.position, transform.rotation) as GameObject;
                        terrain12.transform.Rotate(Vector3.forward * 0);
                        terrain12.transform.Translate(Vector3.forward * 0);
                        
                        break;
                    }
            }
            // Advanced after the clone, so the next raised flag uses the following case.
            _count++;
        }
        // Cleared even when it was already false, so a piece is made only for a flag set true
        // after this step ran.
        TrueTerrain.IsTrueTerrain = false;
    }


}
