using UnityEngine;

public class HelliRotor : MonoBehaviour
{
	
	//How many rotations per min the rotor rotates
	public float rotationsPerMinute;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 6 degrees per second equals 1 revolution per minute, so 100 rpm turns 600 degrees per
		// second.
		transform.Rotate(new Vector3(0f, 6f*rotationsPerMinute*Time.deltaTime,0f));
	}
}
