/*
 * Fires a copy of bullet from spawner when Return is pressed, at most once every half second, with
 * velocity 100 along this object's forward.
 */
using UnityEngine;

public class EnemybulletShooter : MonoBehaviour 
{
	public Transform spawner;
	public Transform bullet;
    private float timetofire;
    void Start()
    {
        timetofire = Time.time;
    }
	// Update is called once per frame
	void Update () 
    {
        // The cooldown starts in Start, so the first shot needs more than 0.5 seconds after that.
        if (Input.GetKeyDown("return") && timetofire + 0.5f < Time.time)
        {
            GameObject projectile = (GameObject)Instantiate(bullet.gameObject, spawner.transform.position, spawner.transform.rotation);
            projectile.rigidbody.velocity = transform.forward * 100;
            timetofire = Time.time;
        }
	}


    
}
