/*
 * Spawns the fbi prefab here after 4 seconds, then every 8.
 */
using UnityEngine;

public class Spawn3 : MonoBehaviour {
	
		
	public GameObject fbi;
		
	void Start () {
		InvokeRepeating("Spawn", 4, 8);
		}
		
		
	void Spawn () {
		Instantiate(fbi, transform.position, fbi.transform.rotation);
		
		}
	
		
	}
