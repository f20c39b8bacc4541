/*
 * Damages an Enemy or cuts debt by 10 on a Mailbox it overlaps, destroying itself on either hit or
 * after 5 seconds.
 */
using UnityEngine;
using System.Collections;

public class bulletAttack : MonoBehaviour {
	
public int damage = 1;

void OnTriggerStay (Collider theObject) {

	if (theObject.gameObject.tag == "Enemy") {
			theObject.gameObject.GetComponent<EnemyBehaviour>().TakeDamage(damage);
			Destroy (gameObject);
        }
	
	if (theObject.gameObject.tag == "Mailbox") {
	debt.debtTotal -= 10; 
	Destroy (gameObject);
		}
	
	}
	
	IEnumerator Start () {
			yield return new WaitForSeconds (5);
			Destroy (gameObject);
		}
	}
