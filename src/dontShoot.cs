/*
 * Moves a creature toward the object tagged dumyTarget: Start finds that target, and each Update
 * cross-fades the named animation and, beyond farDist, faces the target and, unless stationary,
 * steps toward it at two units per second.
 */
using UnityEngine;

public class dontShoot : MonoBehaviour {
	public string animationPlay;
	private float dinoSpeed =2;
	public Transform Myself ;
	public Transform Target ;
	public int timethink;
	public Vector3 targetPosition;
	public float farDist;
	public bool isPlayerStationary;

	// Use this for initialization
	void Start () {
		  Myself.animation.CrossFade(animationPlay, 0.3f);
		  Target = GameObject.FindGameObjectWithTag("dumyTarget").transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The target position is flattened to this object's height, so LookAt only turns it
		// horizontally.
		Vector3 Target2 = new Vector3(Target.position.x,transform.position.y,Target.position.z);
		Myself.animation.CrossFade(animationPlay, 0.3f);
		// targetPosition gets a new random point every 100 to 499 frames, but movement steers by
		// Target instead.
		if(timethink<=0)
		{
			targetPosition = new Vector3(Random.Range (-200,200),0,Random.Range(-200,200));  
			timethink=Random.Range (100,500);
		}
		else
		{
			timethink--;
			
		}
		
		if(CalculateDistance(transform.position,Target.position)> farDist )
		{
			transform.animation.Play(animationPlay);
			if(!isPlayerStationary)
		 	{transform.position = Vector3.MoveTowards(transform.position, Target.position ,dinoSpeed *Time.deltaTime);}
		 	transform.LookAt(Target2);
			audio.Stop ();
		}
	}
	void OnCollisionEnter(Collision col)
	{
		Debug.Log ("Dont Shoot "+col.collider.name);
	}
	
	
	public float CalculateDistance(Vector3 position, Vector3 target)
	{
		return Vector3.Distance(position,target);
	}
	
	

}
