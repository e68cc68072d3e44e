/*
 * Tracks the player's score from the kill count, saves a high score, and when the score reaches
 * the threshold for the selected level, freezes play behind a mission-complete dialog. Update
 * recomputes the score every frame, while ScoreIncrease, called from outside, also refreshes the
 * text label. Completing a level sets static flags on GamePlayButtons and PlayerHealthScript,
 * disables the FPSInputController on the same object, deactivates the spawner and sets
 * Time.timeScale to 0. Releasing the mouse over button_level undoes each of those steps, and
 * clearing continueLevel keeps the dialog from coming back.
 */
using UnityEngine;

public class BulletHit : MonoBehaviour {

    /// <summary>
    /// scoreUp adds up the amounts passed to ScoreIncrease, while score is always rebuilt from the
    /// kill counter.
    /// </summary>
    public int scoreUp,score;
    public TextMesh scoreCal;
    public Sprite initLevel, pressLevel;
    public LevelSelect levelSelect;
    public GameObject dia_missionComplete,paused,spwnr;
    private GameObject[] Enemies;
    public bool isDestroy = false;
    public AudioClip audio_CompleteMission;
    public Camera Cam;
    RaycastHit hit;
    public AudioClip buttonClick;
    public GameObject button_level,button_rest,button_main;
    /// <summary>
    /// Starts true and is cleared once the dialog is dismissed, so the threshold check never fires
    /// again for this instance.
    /// </summary>
    private bool continueLevel=true;
    public enum LevelSelect
    {
        Level1,Level2,Level3,Level4,Level5
    }


    void Start()
    {
        
    }

    void Update()
    {
      
        // Each kill is worth 85 points, so 25 kills give 2125.
        score = GamePlayScript.dieEnemy * 85;

        // PlayerPrefs.GetInt returns 0 for a missing key, so the first positive score gets stored.
        if (score > PlayerPrefs.GetInt("highScore"))
        {
            PlayerPrefs.SetInt("highScore", score);
        }

        Enemies = GameObject.FindGameObjectsWithTag("Enemy");

        switch (levelSelect)
        {
            case LevelSelect.Level1:
                // 2050 needs 25 kills, because 24 kills give only 2040.
                if (score >= 2050 && continueLevel)
                {
                    dia_missionComplete.SetActive(true);
                    GamePlayButtons.dialogShow = false;
                    paused.SetActive(false);
                    button_level.SetActive(true);
                    PlayerHealthScript.isGamecomplete = true;
                    this.gameObject.GetComponent<FPSInputController>().enabled = false;
                    spwnr.SetActive(false);
                    // Raises the stored unlock only when it is lower, so a higher unlock is never
                    // lowered.
                    if (PlayerPrefs.GetInt("levels") < 2)
                        PlayerPrefs.SetInt("levels", 2);
                    // Physics and deltaTime-based motion stop, but Update keeps running, so the
                    // button below still responds.
                    Time.timeScale = 0;
                }
                break;
            case LevelSelect.Level2:
                // 4050 needs 48 kills (47 give 3995, 48 give 4080).
                if (score >= 4050 && continueLevel)
                {
                    dia_missionComplete.SetActive(true);
                    GamePlayButtons.dialogShow = false;
                    paused.SetActive(false);
                    button_level.SetActive(true);
                    PlayerHealthScript.isGamecomplete = true;
                    this.gameObject.GetComponent<FPSInputController>().enabled = false;
                    spwnr.SetActive(false);
                    if (PlayerPrefs.GetInt("levels") < 3)
                        PlayerPrefs.SetInt("levels", 3);
                    Time.timeScale = 0;
                }
                break;
            case LevelSelect.Level3:
                // 6020 needs 71 kills (70 give 5950, 71 give 6035).
                if (score >= 6020 && continueLevel)
                {
                    dia_missionComplete.SetActive(true);
                    GamePlayButtons.dialogShow = false;
                    paused.SetActive(false);
                    button_level.SetActive(true);
                    PlayerHealthScript.isGamecomplete = true;
                    this.gameObject.GetComponent<FPSInputController>().enabled = false;
                    spwnr.SetActive(false);
                    Time.timeScale = 0;
                }
                break;
            default:
                break;

        }



        Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
        // A release counts only when the ray through the mouse hits button_level's own collider.
        if (Input.GetMouseButtonUp(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == button_level)
        {
            button_level.GetComponent<SpriteRenderer>().sprite = initLevel;
            // The score is still above the threshold, so without this the dialog would reopen on
            // the next frame.
            this.continueLevel = false;
            GamePlayButtons.dialogShow = true;
            paused.SetActive(true);
            Time.timeScale = 1;
            dia_missionComplete.SetActive(false);
            button_level.SetActive(false);
            PlayerHealthScript.isGamecomplete = false;
            this.gameObject.GetComponent<FPSInputController>().enabled = true;
            spwnr.SetActive(true);


        }
        // While the button is held it shows pressLevel, and the release branch above puts
        // initLevel back.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == button_level)
        {
            button_level.GetComponent<SpriteRenderer>().sprite = pressLevel;
        }


    }


    void OnGUI()
    {
        string scUp = scoreUp.ToString();
    }

    /// <summary>
    /// scoreUp only accumulates; the label shows score, derived from kills as in Update.
    /// </summary>
    public void ScoreIncrease(int a)
    {
        scoreUp = scoreUp + a;
        // Built from the static kill counter rather than from the argument, so the label matches
        // the score used in Update.
        score = GamePlayScript.dieEnemy * 85;
        scoreCal.text = "Score : " + score.ToString();
    }


}
