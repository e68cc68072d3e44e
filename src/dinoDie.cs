using UnityEngine;

public class dinoDie : AS_BulletHiter {
	RaycastHit hit ;
	public Camera Cam;
	public GameObject 				dia_missionfailed;
	public GameObject 				button_rest;
	public GameObject 				button_main;
	
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		gameObject.animation.Play("Death");
        Debug.Log("Game Over");
	
		// Zeroing the shared static health is what ends the game after the death animation starts.
		PlayerHealthScript.hitsLeft=0;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
