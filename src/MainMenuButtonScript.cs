/*
 * Main menu controller. Awake restores the sound and music toggles from PlayerPrefs, and Start
 * shows the saved high score, requests ads and resets the time scale and the enemy counter. Update
 * raycasts from cam: a press swaps a button to its pressed sprite, and the release restores it and
 * acts by loading the next scene, opening store pages, sharing through an Android intent, toggling
 * audio or quitting. Escape quits at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security;

public class MainMenuButtonScript : MonoBehaviour {
	RaycastHit hit;
	public AudioClip buttonClick;
	public TextMesh score;
	public GameObject unityAd;
	
	public GameObject playButton;
	public GameObject moreButton;
	public GameObject shareButton;
	public GameObject rateButton;
	public GameObject musicButton;
	public GameObject soundButton;
	public GameObject videoButton;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject myBest;
	
	public GameObject dia_Exit;
	
	public Sprite initPlay;
	public Sprite initShare;
	public Sprite initMore;
	public Sprite initRate;
	public Sprite initVideo;
	public Sprite pressPlay;
	public Sprite pressShare;
	public Sprite pressMore;
	public Sprite pressRate;
	public Sprite pressVideo;
	public Camera cam;
	public Camera maincamera;
	string appname = "Dino Deadly Hunter: Assault";
	string applink = "https://play.google.com/store/apps/details?id=com.example.game";
	public Sprite music1;
	public Sprite music2;
	public Sprite sound1;
	public Sprite sound2;
	bool hitFinish;
	int platform;
	AudioSource audioSource;
	
	/// <summary>
	/// These are static, so the toggles keep their values across scene loads; Awake overwrites them
	/// from PlayerPrefs each time the menu loads.
	/// </summary>
	static bool music = true;
	static bool sound = true;
	void Update() {
		// Set every frame so the main camera's audio keeps playing even while the sound toggle
		// pauses the AudioListener.
		maincamera.GetComponent<AudioSource>().ignoreListenerPause=true;
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonUp(0))
			if (Physics.Raycast(ray, out hit)) 
			{
				// Plays on release for any collider hit.
				audio.PlayOneShot(buttonClick);
				if (hit.collider.gameObject == playButton)
				{
					playButton.GetComponent<SpriteRenderer>().sprite =initPlay;
					Application.LoadLevel(Application.loadedLevel + 1);
				}
				if (hit.collider.gameObject == videoButton) {
					unityAd.SetActive(true);
					videoButton.GetComponent<SpriteRenderer>().sprite =initVideo;
				}
				if (hit.collider.gameObject == moreButton) {
					moreButton.GetComponent<SpriteRenderer>().sprite =initMore;
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
				}
				// The stored value is inverted: 1 means muted, and 0, which is also the default
				// for a missing key, means on. The music key follows the same rule.
				if (hit.collider.gameObject == soundButton) {
					if(sound)
					{
						Debug.Log("Sound2");
						// Pausing the listener stops every source except those with
						// ignoreListenerPause, which Update sets on the main camera's source.
						AudioListener.pause = true;
						PlayerPrefs.SetInt ("sound", 1);
						soundButton.GetComponent<SpriteRenderer>().sprite =sound2;
						sound =false;
					}
					else
					{
						Debug.Log("Sound1");
						AudioListener.pause = false;
						PlayerPrefs.SetInt ("sound", 0);
						soundButton.GetComponent<SpriteRenderer>().sprite =sound1;
						sound =true;
					}
				}
				if (hit.collider.gameObject == musicButton) {
					if(music)
					{
						Debug.Log("Music2");
						// Music is muted through volume rather than pause, so the main camera
						// source keeps playing at 0.
						maincamera.audio.volume=0.0f;
						PlayerPrefs.SetInt ("music", 1);
						musicButton.GetComponent<SpriteRenderer>().sprite =music2;
						music = false;
					}
					else
					{
						Debug.Log("Music1");
						maincamera.audio.volume=1.0f;
						PlayerPrefs.SetInt ("music", 0);
						musicButton.GetComponent<SpriteRenderer>().sprite =music1;
						music = true;
					}
				}
				if (hit.collider.gameObject == rateButton) {
					rateButton.GetComponent<SpriteRenderer>().sprite =initRate;
					string url = "market://details?id=com.example.game"; 
					Application.OpenURL(url);
				}
				if (hit.collider.gameObject == shareButton) {
					shareButton.GetComponent<SpriteRenderer>().sprite =initShare;
					shareText();
				}
				if (hit.collider.gameObject == yesButton) {
					Application.Quit ();
				}
				// Brings back the menu items hidden behind the exit dialog and starts PlayDelay,
				// which sets hitFinish after 0.5 seconds.
				if (hit.collider.gameObject == noButton) {
					dia_Exit.SetActive(false);
					playButton.SetActive(true);
					moreButton.SetActive(true);
					shareButton.SetActive(true);
					rateButton.SetActive(true);
					musicButton.SetActive (true);
					soundButton.SetActive (true);
					myBest.SetActive(true);
					score.gameObject.SetActive(true);
					StartCoroutine("PlayDelay");
				}
			}
		// Press handling only swaps sprites; the sound, music, yes and no buttons have no pressed
		// sprite.
		if (Input.GetMouseButtonDown(0))
			if (Physics.Raycast(ray, out hit)) 
			{
				if (hit.collider.gameObject == playButton)
				{
					playButton.GetComponent<SpriteRenderer>().sprite =pressPlay;
				}
				if (hit.collider.gameObject == moreButton) {
					moreButton.GetComponent<SpriteRenderer>().sprite =pressMore;
				}
				if (hit.collider.gameObject == soundButton) {

				}
				if (hit.collider.gameObject == videoButton) {
					videoButton.GetComponent<SpriteRenderer>().sprite =pressVideo;
				}
				if (hit.collider.gameObject == musicButton) {

				}
				if (hit.collider.gameObject == rateButton) {
					rateButton.GetComponent<SpriteRenderer>().sprite =pressRate;
				}
				if (hit.collider.gameObject == shareButton) {
					shareButton.GetComponent<SpriteRenderer>().sprite =pressShare;
				}
				if (hit.collider.gameObject == yesButton) {

				}
				if (hit.collider.gameObject == noButton) {

				}
			}
	}
	IEnumerator PlayDelay() {
		
		yield return new WaitForSeconds(0.5f);
		
		hitFinish =true;  
		
	}
	void Awake(){
		// Runs before Start and reads the keys that the toggles write, so the sprites and audio
		// match the last saved choice when the menu opens.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioListener.pause = false;
			soundButton.GetComponent<SpriteRenderer>().sprite =sound1;
			sound = true;
		} else {
			AudioListener.pause = true;
			soundButton.GetComponent<SpriteRenderer>().sprite =sound2;
			sound = false;
		}
		
		if (PlayerPrefs.GetInt ("music") == 0) {
			musicButton.GetComponent<SpriteRenderer>().sprite =music1;
			maincamera.audio.volume=1.0f;
			music = true;
		}
		else{
			musicButton.GetComponent<SpriteRenderer>().sprite =music2;
			maincamera.audio.volume=0.0f;
			music = false;
		}
	}
	void Start(){
		// A missing highScore key shows 0.
		score.text = "" + PlayerPrefs.GetInt("highScore");
		Adunion4Unity.Instance.preloadInterstitialAd();
		// Preloads and shows an interstitial ad and a banner each time the menu starts.
		Adunion4Unity.Instance.showInterstitialAd("gamestart");
		Adunion4Unity.Instance.preloadBannerAd();
		Adunion4Unity.Instance.showBannerAd(7);
		platform =(int)Application.platform;
		// The time scale and dieEnemy both keep their values across scene loads, so a game left
		// paused or mid-count is reset here.
		Time.timeScale=1.0f;
		GamePlayScript.dieEnemy=0;
	}
	/// <summary>
	/// Builds an ACTION_SEND intent of type text/plain, with appname as the subject and applink as
	/// the text, and starts it from the current Unity activity through the Android Java bridge.
	/// </summary>
	public void shareText(){
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), appname);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), applink);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);		
	}
}
