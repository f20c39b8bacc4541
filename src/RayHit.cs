using UnityEngine;

public class RayHit : MonoBehaviour {
	
	public GUITexture Crosshair;
	
	void Update () {
	RaycastHit hit;
	
	
		// The ray has no length limit; nothing hit turns the crosshair white.
		if (Physics.Raycast (transform.position, transform.forward, out hit)) {
			

			// Red marks an enemy, green a mailbox, white anything else.
			if (hit.transform.tag == "Enemy") {
				Crosshair.color = Color.red;
	
				}
		
			else if (hit.transform.tag == "Mailbox") {
				Crosshair.color = Color.green;
				}
			
			else {
				Crosshair.color = Color.white;
				}
		
		} else Crosshair.color = Color.white;
	}
}
