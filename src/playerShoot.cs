/*
 * Fires automatically: whenever canShoot is set, it launches a bullet from the spawn point and a
 * 0.15-second coroutine re-arms it, up to about 6.7 shots a second.
 */
using UnityEngine;
using System.Collections;

public class playerShoot : MonoBehaviour {
	public Rigidbody bullet;
	public int force = 10;
	public GameObject spawn;
	
	public bool canShoot = true;
	
	void Update () {
		if (canShoot){
			Rigidbody firedBullet;
			//Fires Bullet...
			firedBullet = Instantiate(bullet, spawn.transform.position, transform.rotation) as Rigidbody;
			//Shooting Logic
			firedBullet.velocity = transform.TransformDirection(Vector3.forward * force);
			//Ignore Collision Between this and what shot from it
			Physics.IgnoreCollision(firedBullet.collider, collider);
			// Blocks further shots until Reload re-arms it.
			canShoot = false;
			StartCoroutine(Reload());
			}
		}
	IEnumerator Reload () {
			yield return new WaitForSeconds (0.15f);
			canShoot = true;
		}
	
}
