using UnityEngine;

public class destroyObject : MonoBehaviour {
	private GameObject obj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision obj)
	{
		Debug.Log("gfdsbgsdfhdsbkj");
		// Destroys whatever collided with this object, not this object itself.
		Destroy(obj.gameObject);
	}
}
