/*
 * Spawns the fbi prefab here after 6 seconds, then every 12.
 */
using UnityEngine;

public class Spawn2 : MonoBehaviour {
	
		
	public GameObject fbi;
		
	void Start () {
		InvokeRepeating("Spawn", 6, 12);
		}
		
		
	void Spawn () {
		Instantiate(fbi, transform.position, fbi.transform.rotation);
		
		}
	
		
	}
