/*
 * Clicking pushes this object along the camera's view and its local up.
 */
using UnityEngine;

public class wreckingForce : MonoBehaviour {
	
	void OnMouseDown () {
		rigidbody.AddForce(Camera.main.transform.forward * 2000);
		rigidbody.AddRelativeForce(Vector3.up * 200);
		
	}
}
