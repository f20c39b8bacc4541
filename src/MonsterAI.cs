/*
 * Each frame looks up the player object by name and, while any distance separates them, circles it
 * around the vertical axis, reversing direction at random intervals; at zero distance it lerps
 * toward the player.
 */
using UnityEngine;

public class MonsterAI : MonoBehaviour {
	
	public Transform Player;

	public float ChaseSpeed = 1.0f;
	
	public int RotateAroundSpeed = 20;

	public float timeToChange = 0;
	public float minTime = 1;
	public float maxTime = 5;	
	private float direction = 1;
	
	void Update () {
		Player = GameObject.Find("First Person Controller").transform;
		DetectDistance();
	}
	
	void DetectDistance(){
		float distanceToPlayer = Vector3.Distance(Player.position, transform.position);
		Debug.Log("Distance to player: " + distanceToPlayer);
		
		if(distanceToPlayer > 0){
			RotateAroundPlayer();
		}  
		else{
			ChasePlayer();
		}
	}
	
	void ChasePlayer(){
		transform.position = Vector3.Lerp(transform.position, Player.position, (Time.deltaTime / ChaseSpeed));
	}
	

	
	void RotateAroundPlayer(){
	   if(Time.time > timeToChange){
           timeToChange = Time.time + Random.Range(minTime, maxTime);
           direction = -direction;
       }	
  
       // The int overload excludes the maximum: with the default 20, speed is 1 to 19 degrees per
       // second.
       float velocity = Random.Range(1, RotateAroundSpeed);
       transform.RotateAround (Player.position, Vector3.up, direction * velocity * Time.deltaTime);
	}
}
