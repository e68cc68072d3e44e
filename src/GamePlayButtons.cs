/*
 * Runs the in-game pause dialog. Escape or a click on the pause sprite stops time, disables the
 * player's FPSInputController and shows the resume, restart and main-menu sprites; each of those
 * undoes that state and then either continues play or loads a scene. Buttons are found by
 * raycasting from this object's camera through the pointer and comparing the hit object. A press
 * swaps in the pressed sprite, and the release restores the plain one and acts. Pausing works only
 * while the static dialogShow is true, which Start clears and MessageText sets when its Next
 * button is released.
 */
using System.Security;
using UnityEngine;

public class GamePlayButtons : MonoBehaviour {
    /// <summary>
    /// True while play runs and false while the pause dialog is open.
    /// </summary>
    public static bool isPlaying = true;
    /// <summary>
    /// Static toggle flipped on every pause. While false, the next pause activates unityAd; while
    /// true, it shows the interstitial ad. Start does not reset it, so it keeps its value across
    /// scene reloads.
    /// </summary>
    public static bool ads=false;
    public GameObject unityAd;
    RaycastHit hit;
    public GameObject pauseButton;
    public AudioClip buttonClick;
    Camera Cam;
    /// <summary>
    /// Gates pausing, since Escape and the pause sprite open the dialog only while this is true.
    /// Opening the dialog clears it, and resume, restart and main menu set it again.
    /// </summary>
    public static bool dialogShow;
    public GameObject player;
    public GameObject dia_pause;
    public GameObject dia_missionfailed;
    public GameObject dia_missioncomp;
    public Sprite initPause;
    public Sprite initRes;
    public Sprite initResume;
    public Sprite initMain;
    public Sprite pressPause;
    public Sprite pressRes;
    public Sprite pressResume;
    public Sprite pressMain;
    public GameObject button_res;
    public GameObject button_rest;
    public GameObject button_main;
    public static bool isGamePaused;
    void Start () {
        // Update builds its ray from this camera, so Start must run first; transform.camera is the
        // Camera on this same object.
        Cam=transform.camera;
        isGamePaused=false;
        dialogShow=false;
    }
    void Update () {
        // Escape is checked before the game-over test below, so it can still pause after the game
        // is complete or over, as long as dialogShow is true.
        if (Input.GetKeyDown(KeyCode.Escape) && dialogShow) {
            player.GetComponent<FPSInputController>().enabled = false;
            isPlaying=false;
            if(ads)
            {
                Adunion4Unity.Instance.showInterstitialAd("gamepause");
                ads=false;
            }
            else
            {
                unityAd.SetActive(true);
                ads=true;
            }
            dia_pause.SetActive(true);
            pauseButton.SetActive(false);
            button_main.SetActive(true);
            button_res.SetActive(true);
            button_rest.SetActive(true);
            dialogShow = false;
            // A time scale of 0 freezes time-based motion, but Update keeps running, which is why
            // the dialog buttons below still respond.
            Time.timeScale=0.0f;
            isGamePaused=true;
        }
        Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
        // All pointer handling stops once PlayerHealthScript reports the game complete or over.
        if (!PlayerHealthScript.isGamecomplete && !PlayerHealthScript.isGameOver) {
            // Actions fire on release; the press branch below only swaps sprites, so a press and
            // release on one button first highlights it and then triggers it.
            if (Input.GetMouseButtonUp (0))
            {
                if (Physics.Raycast (ray, out hit))
                { 
                    if (hit.collider.gameObject == pauseButton && dialogShow)
                    {
                        if(ads)
                        {
                            Adunion4Unity.Instance.showInterstitialAd("gamepause");
                            ads=false;
                        }
                        else
                        {
                            unityAd.SetActive(true);
                            ads=true;
                        }
                        // Restores the unpressed sprite before hiding the button, so it looks
                        // normal when resume shows it again.
                        pauseButton.GetComponent<SpriteRenderer>().sprite =initPause;
                        player.GetComponent<FPSInputController>().enabled = false;
                        isPlaying=false;
                        pauseButton.SetActive(false);
                        dia_pause.SetActive (true);
                        button_main.SetActive (true);
                        button_res.SetActive (true);
                        button_rest.SetActive (true);
                        dialogShow=false;
                        Time.timeScale=0.0f;
                        isGamePaused=true;
                        print("paused started");
                    }
                    // Resume reverses every step of pausing: time runs again, input is re-enabled,
                    // and the dialog and its buttons are hidden.
                    if (hit.collider.gameObject == button_res) {
                        dialogShow=true;
                        pauseButton.SetActive(true);
                        button_res.GetComponent<SpriteRenderer>().sprite =initResume;
                        Time.timeScale=1.0f;
                        isGamePaused=false;
                        player.GetComponent<FPSInputController>().enabled = true;
                        isPlaying=true;
                        dia_pause.SetActive (false);
                        button_main.SetActive (false);
                        button_res.SetActive (false);
                        button_rest.SetActive (false);
                    }
                    // Restart sets the time scale back to 1 and clears the static dieEnemy counter
                    // before reloading the current scene, because both the time scale and static
                    // fields keep their values across a scene load.
                    if (hit.collider.gameObject == button_rest) {
                        dialogShow=true;
                        pauseButton.SetActive(true);
                        button_rest.GetComponent<SpriteRenderer>().sprite =initRes;
                        Time.timeScale=1.0f;
                        player.GetComponent<FPSInputController>().enabled = true;
                        isPlaying=true;
                        GamePlayScript.dieEnemy=0;
                        Application.LoadLevel (Application.loadedLevel);
                    }
                    if (hit.collider.gameObject==button_main)
                    {
                        dialogShow=true;
                        pauseButton.SetActive(true);
                        button_main.GetComponent<SpriteRenderer>().sprite =initMain;
                        Time.timeScale=1.0f;
                        GamePlayScript.dieEnemy=0;
                        player.GetComponent<FPSInputController>().enabled = true;
                        isPlaying=true;
                        // Loads build index 0 after undoing the pause state.
                        Application.LoadLevel (0);
                    }
                }
            }
            if (Input.GetMouseButtonDown(0))
            {
                if (Physics.Raycast (ray, out hit)) {
                    // The click sound plays for any collider hit, not only the four buttons.
                    audio.PlayOneShot(buttonClick);
                    if (hit.collider.gameObject == pauseButton)
                    {
                       pauseButton.GetComponent<SpriteRenderer>().sprite =pressPause;
                    }
                    if (hit.collider.gameObject == button_res) 
                    {
                       button_res.GetComponent<SpriteRenderer>().sprite =pressResume;
                    }
                    if (hit.collider.gameObject == button_rest) 
                    {
                       button_rest.GetComponent<SpriteRenderer>().sprite =pressRes;
                    }
                    if (hit.collider.gameObject==button_main)
                    {
                        button_main.GetComponent<SpriteRenderer>().sprite =pressMain;
                    }
                }
            }

        }
    }
}
