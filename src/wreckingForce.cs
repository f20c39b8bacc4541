using UnityEngine;

public class wreckingForce : MonoBehaviour {
	
	void OnMouseDown () {
		// The world forward vector is applied as a relative force, so the push depends on object
		// rotation.
		rigidbody.AddRelativeForce(Camera.main.transform.forward * 2000);
		rigidbody.AddRelativeForce(Vector3.up * 200);
		
	}
}
