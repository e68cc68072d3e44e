using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.tag=="Bullet")
        {
            // Removed 0.8 seconds after a bullet collides; the kill counts at once.
            Destroy(transform.gameObject,0.8f);
            GamePlayScript.dieEnemy++;
            (FindObjectOfType(typeof(BulletHit)) as BulletHit).ScoreIncrease(85);
        }
    }
}
