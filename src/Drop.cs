/*
 * Nudges its object 0.0001 units up and down on alternate physics steps, and sets the static
 * IsTrueDrop flag on colliding with an object whose tag contains "car".
 */
using UnityEngine;

public class Drop : MonoBehaviour
{
	private bool _triggerFixUp   = false;
	public static bool IsTrueDrop;

    private void FixedUpdate()
	{
		gameObject.transform.Translate (_triggerFixUp ? Vector3.up * 0.0001f : Vector3.down * 0.0001f);
		_triggerFixUp = !_triggerFixUp;
	}

	void OnCollisionEnter(Collision myCollision) {
		if (myCollision.gameObject.tag.Contains ("car")) {
			IsTrueDrop = true;
		}
	}
}
