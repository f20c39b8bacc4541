using UnityEngine;

public class RayHit : MonoBehaviour {
	
	public GUITexture Crosshair;
	
	void Update () {
	RaycastHit hit;
	
	
		// The ray has no length limit; nothing hit turns the crosshair white.
		if (Physics.Raycast (transform.position, transform.forward, out hit)) {
			

			// rot is computed but not used.
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, hit.normal);
			
			// Red marks an enemy, green a mailbox, white anything else.
			if (hit.transform.tag == "Enemy") {
				Crosshair.guiTexture.color = Color.red;
	
				}
		
			else if (hit.transform.tag == "Mailbox") {
				Crosshair.guiTexture.color = Color.green;
				}
			
			else {
				Crosshair.guiTexture.color = Color.white;
				}
		
		} else Crosshair.guiTexture.color = Color.white;
	}
}
