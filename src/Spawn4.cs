/*
 * Spawns the fbi prefab here after 10 seconds, then every 10.
 */
using UnityEngine;

public class Spawn4 : MonoBehaviour {

	
	public GameObject fbi;
		
	void Start () {
		InvokeRepeating("Spawn", 10, 10);
		}
		
		
	void Spawn () {
		Instantiate(fbi, transform.position, fbi.transform.rotation);
		
		}
	
		
	}
