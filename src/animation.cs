using UnityEngine;

public class animation : MonoBehaviour {
	public GameObject[] dino;
	// Use this for initialization
	void Start () {
		// Needs at least three entries in dino, each with an Animation component, or this throws.
		dino[0].animation.wrapMode=WrapMode.Loop;
		dino[0].animation.Play();
		dino[1].animation.wrapMode=WrapMode.Loop;
		dino[1].animation.Play();
		dino[2].animation.wrapMode=WrapMode.Loop;
		dino[2].animation.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
