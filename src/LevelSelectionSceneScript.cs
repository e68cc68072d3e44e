/*
 * Drives a level-select screen from the unlocked count stored under the "levels" PlayerPrefs key.
 * A picture whose index is below that count loads build index plus 3; any other picture opens a
 * lock dialog, which a click on its first child closes. While the dialog is open, picture and back
 * clicks are ignored.
 */
using System.Security;
using UnityEngine;

public class LevelSelectionSceneScript : MonoBehaviour {
	public AudioClip sound_touch;
	int unlockedLevels;
	RaycastHit hit;
	int totalLevels =20;//Total Number of Levels
	int selectedLevel;
	public GameObject[] LevelPictures ;
	public GameObject levelLockedDialogue;
	public GameObject[] Locks ;
	bool IsShowLevelLockDialogue;
	public GameObject Backbutton;
	public GameObject loading;
	// Use this for initialization
	void Start () {
		// A stored 0 and a missing key both become 1, so a fresh install unlocks the first
		// picture.
		if (PlayerPrefs.GetInt ("levels", 0) == 0) {
			PlayerPrefs.SetInt ("levels", 1);
		}
		unlockedLevels = PlayerPrefs.GetInt ("levels");
		LevelLockDisplay (unlockedLevels);
		
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
			if (Physics.Raycast(ray, out hit)) {
				for(int i=0;i<LevelPictures.Length;i++)
				{
					if (hit.collider.gameObject == LevelPictures[i].gameObject)
					{
						if(!IsShowLevelLockDialogue){
							CheckLevelLocked(i);
						}
					}
				}
				if(hit.collider.gameObject == levelLockedDialogue.transform.GetChild(0).gameObject)
				{
					Debug.Log ("dissappear");
					audio.PlayOneShot(sound_touch);
					IsShowLevelLockDialogue=false;
					levelLockedDialogue.transform.GetChild(0).gameObject.SetActive(false);
					levelLockedDialogue.SetActive(false);
				}
				if(hit.collider.gameObject==Backbutton && !IsShowLevelLockDialogue)
				{
					audio.PlayOneShot(sound_touch);
					// Back loads the previous build index.
					Application.LoadLevel(Application.loadedLevel -1);
				}

			}
	}
	public void sound_click()
	{
		audio.PlayOneShot(sound_touch);
	}
	public void CheckLevelLocked (int picture)
	{
		audio.PlayOneShot(sound_touch);
		
		// With 3 levels unlocked, pictures 0 to 2 load scenes 3 to 5, and picture 3 opens the lock
		// dialog.
		if (picture < unlockedLevels) {
			PlayerPrefs.Save();
			loading.SetActive(true);
			// Each picture loads its own level: picture 0 loads scene 3.
			Application.LoadLevel(picture+3);
		}
		else{
			levelLockedDialogue.SetActive(true);
			IsShowLevelLockDialogue=true;
			levelLockedDialogue.transform.GetChild(0).gameObject.SetActive(true);
		}
	}
	public void LevelLockDisplay(int unlocked)
	{
		// Locks from index unlocked onward are shown. Entries below it keep their scene state.
		for(int i = unlocked; i < Locks.Length;i++)
		{
			Locks[i].SetActive(true);
		}
	}
}
