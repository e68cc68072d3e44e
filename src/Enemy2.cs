/*
 * Moves an enemy toward a target picked by the loaded scene, switches to a shooting animation,
 * sound and spark once within farDist, and lowers player health through a delayed coroutine. Start
 * picks the target and speed and finds the PlayerHealthScript. Update keeps the enemy on ground
 * tagged "scene", then chases or attacks. isHit stays true from the start of Decrease until it
 * ends three seconds later, so damage started from Update comes at least three seconds apart.
 */
using UnityEngine;
using System.Collections;

public class Enemy2 : MonoBehaviour {

	/// <summary>
	/// Zero until the first trigger with an "empty"-tagged collider, then 1, so that path starts
	/// damage only once.
	/// </summary>
	private int value;
	public int attack;


	public Transform Myself;
	public float Speed = 15f;
	public float farDist;
	public string animationPlay;
	public AudioClip[] footstepSound;
  public  Vector3 targetPosition;
  /// <summary>
  /// A frame countdown. At zero it picks a new targetPosition with x and z from -200 to 199 and
  /// resets itself to 100 to 499 frames.
  /// </summary>
  public int timethink;
	/// <summary>
	/// Set to 3.5, 5 or 6.5 in scenes 1 to 3, and stays 2 in any other scene.
	/// </summary>
	private float dinoSpeed=2;
  public  Transform Target;
  public  float distanceLimit;
  RaycastHit hit;
  bool isHit;
  PlayerHealthScript PHS;
  public  string animationName;
  public  Transform fireSpark;
  public bool fireSparkCheck=false;
  public AudioClip enemyshootingSound;
  public AudioClip playerHitSound;
  int timeSpark;
  public bool isPlayerStationary = false;
  void Start () 
	{
        
        isHit = false;
		// Scene 1 chases the "Player" object, while scenes 2 and 3 chase the "attackOn" object.
		// Other scenes keep the Target set on the component.
		if (Application.loadedLevel == 1) 
		{
            Target = GameObject.FindGameObjectWithTag("Player").transform;
			dinoSpeed = 3.5f;
		}
		

		if(Application.loadedLevel == 2)
		{
			Target = GameObject.FindGameObjectWithTag("attackOn").transform;
			dinoSpeed = 5f;
		}
		if(Application.loadedLevel == 3)
		{
			Target = GameObject.FindGameObjectWithTag("attackOn").transform;
			dinoSpeed = 6.5f;
		}

        PHS = FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;
        Myself.animation.CrossFade(animationPlay,0.3f);

     
	}

	void Update() 
	{

        // The target moved to the enemy's own height, so LookAt turns the enemy only around the
        // vertical axis.
        Vector3 targPoint = new Vector3(Target.position.x, this.transform.position.y,Target.position.z);
        Myself.animation.CrossFade(animationPlay, 0.3f);

        if (timethink <= 0)
        {
            targetPosition = new Vector3(Random.Range(-200, 200),0,Random.Range(-200, 200));
            timethink = Random.Range(100, 500);
        }
        else
            timethink--;

        // Casts up to 10 units down. Over "scene" ground the enemy is placed on the hit point plus
        // a tiny lift scaled by deltaTime.
        if (Physics.Raycast(transform.position, -Vector3.up,out hit, 10) )
        {
            if (hit.collider.tag == "scene")
            {
                transform.position = hit.point + (Vector3.up *0.1f*Time.deltaTime);
            }
        }

		if (CalculateDistance(this.transform.position,Target.position) > farDist) 
		{
			this.transform.animation.Play(animationPlay);
            if (fireSpark)
            {
                fireSpark.gameObject.SetActive(false);
            }
            // isPlayerStationary stops the movement but not the turning.
            if(!isPlayerStationary)
			this.transform.position = Vector3.MoveTowards(this.transform.position,Target.position,dinoSpeed*Time.deltaTime);
            this.transform.LookAt(targPoint);
            audio.Stop();
		}
		else
		{

			

			this.transform.animation.CrossFade(animationName);

			// Starts the shooting clip only when no sound is playing, so it never overlaps itself.
			// Each start also turns the spark on.
			if(!audio.isPlaying && animation.isPlaying)
			{
				audio.clip = enemyshootingSound;
				audio.Play();
				Debug.Log("Out Side");
                if (fireSpark)
                {
                    fireSpark.gameObject.SetActive(true);
                }
			}

            this.transform.LookAt(targPoint);

		}
		// Uses strict less-than, so at a distance of exactly farDist the enemy aims but starts no
		// damage.
		if (CalculateDistance(this.transform.position,Target.position) < farDist && isHit == false) 
		{
		Debug.Log("Enter in the Area");
		StartCoroutine("Decrease");
        isHit = true;
           
                        if (Application.loadedLevel==2)
                        {
                            Debug.Log("Enter in the Area");
                            isHit = true;
                        }
                        else
                        {
                            Debug.Log("false");
                        }
		}
        
       
	}

	public float CalculateDistance(Vector3 position, Vector3 target) 
	{
		return Vector3.Distance(position,target);
	}

	IEnumerator Decrease()
	{
		// The player gets a three-second delay before HealthReduce. Clearing isHit afterwards lets
		// Update start the next round.
		yield return new WaitForSeconds(3);
		PHS.HealthReduce ();
		isHit = false;

		
	}

	/// <summary>
	/// The first "empty"-tagged trigger starts one Decrease, whatever isHit is.
	/// </summary>
	void OnTriggerEnter( Collider other)
	{
        Debug.Log("TriggerEnter");
        if(other.tag == "empty")
		{
			if(value == 0)
			{
                StartCoroutine("Decrease");
                isHit = true;
                
                value = 1;
                Debug.Log(value);
                

			}
			else
			{
				Debug.Log("chal chal apna kam kar");
			}
		}
	}
}
