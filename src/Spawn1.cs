/*
 * Spawns the fbi prefab here after 5 seconds, then every 10.
 */
using UnityEngine;

public class Spawn1 : MonoBehaviour {

		
	public GameObject fbi;
		
	void Start () {
		InvokeRepeating("Spawn", 5, 10);
		}
		
		
	void Spawn () {
		Instantiate(fbi, transform.position, fbi.transform.rotation);
		
		}
	
		
	}
