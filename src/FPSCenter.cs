/*
 * Locks and hides the cursor each frame; Esc unlocks and shows it.
 */
using UnityEngine;

public class FPSCenter : MonoBehaviour {

	void Update () {
		Screen.lockCursor = true;
		Screen.showCursor = false;
	}
	void OnGUI () {
		if (Input.GetButtonDown ("Esc"))
		{
			Screen.lockCursor = false;
			Screen.showCursor = true;
		}
}
}
