/*
 * Sets a static flag shared by every instance when this object collides with anything whose tag
 * contains "car".
 */
using System;
using UnityEngine;

public class IsCreateCar : MonoBehaviour
{
    public static bool IsTrueCreateCar = false;

    void OnCollisionEnter (Collision myCollision) {

		if (myCollision.gameObject.tag.Contains("car")) {

			IsTrueCreateCar = true;
			
		}
	}
}
