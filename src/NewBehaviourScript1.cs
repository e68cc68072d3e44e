using UnityEngine;
using System.Collections;

public class NewBehaviourScript1 : MonoBehaviour {

	public NewBehaviourScript newBeh;
	int m = 0;
	// Use this for initialization
	void Start () {
		// Only arrayList[0] is read on Return, so the constructor must leave at least one element
		// or the key press throws.
		newBeh = new NewBehaviourScript("Sara And tomas in love");
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Return)) {
			Debug.Log(newBeh.arrayList[0]);		
		}
	}

	/// <summary>
	/// The loop bound is the field m, not arraylist.Count, so indices must stay within the list.
	/// </summary>
	void GetList( ArrayList arraylist){

		for (int i =0; i <m; i++) {

			Debug.Log(arraylist[i].ToString());		

		}
	}
}
