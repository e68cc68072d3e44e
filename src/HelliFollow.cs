/*
 * On its first collision, re-enables the FPSInputController on target, makes this body kinematic
 * and starts a coroutine that disables the HelliRotor on target2 after three seconds. The same
 * collision starts a per-frame fade that lowers a private volume value by 0.2 per second until it
 * reaches 0.1 or below; starting from 1.0, that takes about 4.5 seconds. HelliTarget sets
 * IsFollow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security;
public class HelliFollow : MonoBehaviour 
{
	public Transform target;
	public Transform target2;
	public Transform enemy;
	public Transform mySelf;
	
	public float speed;
	public bool isFollow;
	
	float distance;
	public bool checkCol;
	public bool fadeOutMusicCheck;
	
	float audio1Volume = 1.0f;
	
	bool colCheck;
	
	public bool IsFollow {
		get {
			return isFollow;
		}
		set {
			isFollow = value;
		}
	}
	void Start () 
	{        
		mySelf = this.transform;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(fadeOutMusicCheck)
		{
			FadeOut();
		}
	}
	void OnCollisionEnter(Collision col)
	{
		if(!colCheck)
		{
			colCheck = true;
			target.gameObject.GetComponent<FPSInputController>().enabled = true;
			fadeOutMusicCheck = true;
			StartCoroutine("HelliFanOff",3.0f);
			this.gameObject.rigidbody.isKinematic=true;
		}
	}
	IEnumerator HelliFanOff(float t) {
		
		yield return new WaitForSeconds(t);
		
		target2.gameObject.GetComponent<HelliRotor>().enabled = false;
		
	}
	void FadeOut()
	{
		if(audio1Volume > 0.1f)
		{
			audio1Volume -= 0.2f* Time.deltaTime;
		}
		else
		{
			fadeOutMusicCheck = false;
		}
		
	}
}
