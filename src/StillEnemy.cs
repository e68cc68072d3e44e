/*
 * Runs an enemy that walks slowly toward the Player-tagged object until it is within farDist. In
 * range, it plays a standing fire animation with its sound and spark and keeps facing the player.
 * Coming into range starts Decrease, which calls HealthReduce on the scene's PlayerHealthScript
 * three seconds later; isHit blocks a second coroutine until then, so the player loses about one
 * hit every three seconds while in range.
 */
using UnityEngine;
using System.Collections;

public class StillEnemy : MonoBehaviour {

	public Transform Myself;
	
	public float Speed = 3;
	public float farDist;
	public string animationPlay;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
	public int timethink;
	public Transform Target;
	
	public float distanceLimit;
	
	RaycastHit hit;
	
	bool isHit = false;
	
	PlayerHealthScript PHS;
	
	public Transform fireSpark;
	public bool fireSparkCheck = false;
	public AudioClip enemyshootingSound;
	public AudioClip playerHitSound;
	int timeSpark;
	public bool isPlayerStationary = false;
	
	// Use this for initialization
	void Start () {
		isHit = false;
		Target = GameObject.FindGameObjectWithTag("Player").transform;
		PHS = FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;
		
		Myself.animation.CrossFade(animationPlay,0.3f);
	}
	
	void Update () {
		
		
		
		// Using the enemy's own height keeps LookAt turning only around the vertical axis.
		Vector3 userPosition = new Vector3 (Target.position.x, transform.position.y, Target.position.z);
		
		Myself.animation.CrossFade(animationPlay,0.3f);
		
		
		// timethink counts frames, not seconds, so a new random point is picked every 100 to 499
		// frames.
		if(timethink<= 0)
		{
			targetPosition = new Vector3(Random.Range (-200,200),0, Random.Range(-200,200));
			timethink = Random.Range(100,500);
		}
		else
		{
			--timethink;
		}
		if(Physics.Raycast(transform.position,-Vector3.up,out hit,10))
		{
			if(hit.collider.tag == "scene")
			{
				// Places the enemy on scene-tagged ground found within 10 units below, lifted by a
				// small amount scaled by frame time.
				transform.position = hit.point + (Vector3.up*0.1f)*Time.deltaTime;
			}
		}
		
		if (CalculateDistance(transform.position,Target.position) > farDist) {
			transform.animation.Play(animationPlay);
			if(fireSpark)
			{
				fireSpark.gameObject.SetActive(false);
			}
			
			transform.position = Vector3.MoveTowards(transform.position, Target.position, 0.9f*Time.deltaTime);
			transform.LookAt(userPosition);
			audio.Stop();
		}
		else 
		{
			transform.animation.Play("Fire_standing");
			
			// The shot clip starts only when nothing is playing, so it repeats back to back
			// instead of restarting every frame.
			if(!audio.isPlaying && animation.isPlaying)
			{
				audio.clip = enemyshootingSound;
				audio.Play();
				Debug.Log("Out Side");
				if(fireSpark)
				{
					fireSpark.gameObject.SetActive(true);
				}
			}
			transform.LookAt(userPosition);
		}
		if(CalculateDistance(this.transform.position, Target.position) < farDist && isHit == false)
		{
			Debug.Log("Enter in the Area");
			StartCoroutine("Decrease");
			isHit = true;
		}
	}
	
	public float CalculateDistance(Vector3 position , Vector3 target)
	{
		
		return Vector3.Distance(position,target);
	}   
	
	
	IEnumerator Decrease()
	{
		
		yield return new WaitForSeconds(3);
		PHS.HealthReduce();
		isHit=false;
	}
}
