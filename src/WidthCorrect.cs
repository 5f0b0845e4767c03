/*
 * Once, on Awake, moves this object's local z toward Zmax in proportion to the screen's aspect
 * ratio.
 */
using UnityEngine;

public class WidthCorrect : MonoBehaviour
{
    public float Zmax;
    void Awake()
    {
        float aspectRatio = (float)Screen.width / Screen.height;
        float posX = transform.localPosition.x;
        float posY = transform.localPosition.y;
        float posZ = transform.localPosition.z;
        float distanceZ = Zmax - posZ;
        // At aspect 1.25 z stays unchanged, at 2.0 it lands on Zmax, and at 16:9 it moves about
        // 70% of the way.
        transform.localPosition = new Vector3(posX, posY, (float)(posZ + (aspectRatio - 1.25) * (distanceZ / 0.75)));
    }
}
