/*
 * Tracks player hits in the static hitsLeft counter and shrinks a health bar on each hit. When the
 * counter is zero, it shows the mission-failed dialog, freezes time, mutes audio and removes the
 * enemies. StillEnemy calls HealthReduce after its delay, and on level 4 Update also calls it
 * every frame once hitsLeft is zero. While failed, Update raycasts mouse clicks from Cam: a press
 * swaps in the pressed sprite, and a release restores time and volume, resets hitsLeft and the
 * kill count, then reloads the level or loads level 0.
 */
using UnityEngine;

public class PlayerHealthScript : MonoBehaviour {

	public Transform[] blood;
	public GameObject unityAd;
	public GameObject health;
	public GameObject paused;
	private float playerHealthCounter = 0.0f;
	private int randomNumber;
	GameObject[] Enemies;
	public static bool isGameOver = false;
	public static bool isGamecomplete = false;
	bool isFailedGame;
	bool isDestroy;
	
	public GameObject dia_missionFailed;
	public GameObject spnr;
	public Camera Cam;
	RaycastHit hit;
	public AudioClip buttonClick;
	public GameObject button_level;
	public GameObject button_rest;
	public GameObject button_main;
	public Sprite initRes;
	public Sprite initMain;
	public Sprite pressRes;
	public Sprite pressMain;
	bool notAgain = true;

	 /// <summary>
	 /// Static, so its value outlives a scene load; only the two failure buttons put it back to 8,
	 /// Start does not.
	 /// </summary>
	 public static int hitsLeft = 8; 

	 void Start(){
		isGamecomplete = false;
		isGameOver     = false;
	}

	void Update () {		
		if(Application.loadedLevel== 4 && hitsLeft == 0 ){

			HealthReduce();
			health.SetActive(false);
		}


		// Refreshed every frame so a failure destroys whichever enemies exist at that moment.
		Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		if (isFailedGame) {
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			if (Input.GetMouseButtonUp (0)) {
				if(Physics.Raycast (ray, out hit)){
					if(hit.collider.gameObject == button_rest){

						GamePlayButtons.dialogShow = true;
						paused.SetActive(true);
						button_rest.GetComponent<SpriteRenderer>().sprite = initRes;
						// HealthReduce set these global values to zero, and they stay that way
						// across a level load unless they are restored here.
						Time.timeScale = 1;
						AudioListener.volume = 1;
						hitsLeft = 8;
						GamePlayScript.dieEnemy = 0;
						Application.LoadLevel(Application.loadedLevel);

					}
					if(hit.collider.gameObject == button_main){

						GamePlayButtons.dialogShow = true;
						paused.SetActive(true);
						button_main.GetComponent<SpriteRenderer>().sprite = initMain;
						Time.timeScale = 1;
						AudioListener.volume = 1;
						hitsLeft = 8;
						GamePlayScript.dieEnemy = 0;
						Application.LoadLevel(0);
					}


				}
			}

			if (Input.GetMouseButtonDown(0)) {
				if(Physics.Raycast (ray, out hit)){
					audio.PlayOneShot(buttonClick);
					if(hit.collider.gameObject == button_rest){
						button_rest.GetComponent<SpriteRenderer>().sprite = pressRes;
					}
					if(hit.collider.gameObject == button_main){
						button_main.GetComponent<SpriteRenderer>().sprite = pressMain;
					}
				}
			}

		}


	}
	
	public void HealthReduce(){

		if (hitsLeft == 0) {
			
			GamePlayButtons.dialogShow = false;
			AudioListener.volume = 0.0f;
			if (GamePlayButtons.ads)
			{
				// notAgain limits the ad step to once per failure, since this method can run every
				// frame while hitsLeft is zero; flipping ads makes the next failure take the other
				// branch.
				if(notAgain)
				{
					Adunion4Unity.Instance.showInterstitialAd("gamegift");
					GamePlayButtons.ads = false;
					notAgain = false;
				}

			}
			else if(notAgain)
			{
				unityAd.SetActive(true);
				GamePlayButtons.ads = true;
				notAgain = false;
			}
			dia_missionFailed.SetActive(true);
			paused.SetActive(false);
			button_rest.SetActive(true);
			button_main.SetActive(true);
			isGameOver = true;
			gameObject.GetComponent<FPSInputController>().enabled = false;
			spnr.SetActive(false);
			if(!isDestroy){
				foreach (GameObject GO in Enemies){
					Destroy (GO);
				}
			}
			
			isFailedGame = true;
			Time.timeScale = 0;
		}

		// The integer Random.Range leaves out its upper bound, so randomNumber is 0, 1 or 2,
		// matching the three blood entries that clearBlood uses.
		if(Application.loadedLevel == 2){
			randomNumber = Random.Range(0,3);
			blood[randomNumber].gameObject.SetActive (true);
			Handheld.Vibrate();

			Invoke("clearBlood",0.2f);
		}
		if(Application.loadedLevel == 2)
		{
			Debug.Log("There"); 
			// The position step is twice the scale step (0.2 and 0.1 here, 0.22 and 0.11
			// otherwise); eight hits remove 0.8 or 0.88 of x scale.
			health.transform.position = new Vector3(health.transform.position.x - (0.2f), health.transform.position.y, health.transform.position.z);
			health.transform.localScale = new Vector3(health.transform.localScale.x - (0.1f), health.transform.localScale.y, health.transform.localScale.z);
		} else {
			Debug.Log("Here"); 
			health.transform.position = new Vector3(health.transform.position.x - (0.22f), health.transform.position.y, health.transform.position.z);
			health.transform.localScale = new Vector3(health.transform.localScale.x - (0.11f), health.transform.localScale.y, health.transform.localScale.z);
		}
		// Eight calls take hitsLeft from 8 to 0, and the zero check at the top fires on the next
		// call; once failed, the count stays at 0 and never goes negative.
		if(!isFailedGame){
			hitsLeft = hitsLeft - 1;
		}
		
		
	}
	
	/// <summary>
	/// Turns off all three overlays, so none stays visible if several hits land within 0.2 s.
	/// </summary>
	void clearBlood ()
	{
		blood[randomNumber].gameObject.SetActive (false);
		blood[0].gameObject.SetActive (false);
		blood[1].gameObject.SetActive (false);
		blood[2].gameObject.SetActive (false);
	}
}
