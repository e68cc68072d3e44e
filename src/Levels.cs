/*
 * Reads the unlocked count from the "levels" PlayerPrefs key and, for that many entries, enables
 * the level's BoxCollider and hides its lock. A click on a collider named level1, level2 or level3
 * loads the scene with that name. Escape loads the previous build index.
 */
using UnityEngine;
using System.Security;


public class Levels : MonoBehaviour{

	public GameObject[] levels;
	public GameObject[] locked;
	private int unlockedLevels;
	public Camera cam;
	private RaycastHit hit;

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt ("levels", 0) == 0) {
			PlayerPrefs.SetInt ("levels", 1);
		}
		unlockedLevels = PlayerPrefs.GetInt ("levels");
		// Both arrays need at least unlockedLevels entries, or indexing throws.
		for(int i=0; i < unlockedLevels;i++)
		{
			levels[i].GetComponent<BoxCollider>().enabled =true;
			locked[i].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel (Application.loadedLevel - 1);
		}
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
			if (Physics.Raycast(ray, out hit)) {
				if(hit.collider.name=="level1")
				{
					Application.LoadLevel (hit.collider.name);
				}
				else if(hit.collider.name=="level2")
				{
					Application.LoadLevel (hit.collider.name);
				}
				else if(hit.collider.name=="level3")
				{
					Application.LoadLevel (hit.collider.name);
				}
				else
				{
					Debug.Log (" Do Nothng");
				}
			}
	}
}
