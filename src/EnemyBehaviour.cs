/*
 * Each hit lowers health; at zero or below, an explosion spawns and the enemy is destroyed.
 */
using UnityEngine;

public class EnemyBehaviour : MonoBehaviour {

    public int health = 3;
	public GameObject explosion;
 
    public void TakeDamage(int Damage)
    {
        health -= Damage;
        if (health <= 0)
        {
			Instantiate(explosion, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
