/*
 * Overlapping an Enemy-tagged collider spawns an explosion at this object and loads scene 0
 * immediately.
 */
using UnityEngine;

public class playerHealth : MonoBehaviour {

	public int health = 5;
    public Texture2D heart;
	public GameObject explosion;
	

void OnTriggerStay(Collider Other)
{
    if (Other.gameObject.tag == "Enemy")
    {
				
        Instantiate(explosion, transform.position, transform.rotation);
		Application.LoadLevel(0);
			
    }
}


}
