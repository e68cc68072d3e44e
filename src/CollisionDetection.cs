using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.tag=="Bullet")
        {
            // Removed 0.8 seconds after a bullet collides; no hit count is kept.
            Destroy(transform.gameObject,0.8f);
        }
    }
}
