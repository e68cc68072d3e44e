/*
 * Restores the unpressed sprite on this object's SpriteRenderer whenever the mouse is released,
 * clicks it, or leaves it, and logs each of these events.
 */
using UnityEngine;

public class hoverButton : MonoBehaviour {
	
	public Sprite unPressed;
	public Sprite pressed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseUp(){
		gameObject.GetComponent<SpriteRenderer>().sprite = unPressed;
		Debug.Log ("Exit");
	}
	void OnMouseUpAsButton(){
		gameObject.GetComponent<SpriteRenderer>().sprite = unPressed;
		Debug.Log ("Exit");
	}
	
	void OnMouseExit(){
		gameObject.GetComponent<SpriteRenderer>().sprite = unPressed;
		Debug.Log ("Exit");
	}
}
