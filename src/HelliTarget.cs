/*
 * Moves this object toward target at speed units per second and keeps enmeies inactive until the
 * first collision. That collision activates enmeies, sets IsFollow on the HelliFollow of
 * hellicopter and starts fading hellisound from 1.0 by 0.2 per second, stopping once it reaches
 * 0.1 or below.
 */
using UnityEngine;
using System.Security;
public class HelliTarget : MonoBehaviour 
{
	public Transform target;
	
	public Transform enmeies;
	
	public float speed;
	
	public AudioSource hellisound;
	public bool checkCol;
	public bool fadeOutMusicCheck;
	
	public Transform hellicopter;
	
	float audio1Volume = 1.0f;
	// Use this for initialization
	void Start () 
	{
		if(enmeies)
		{
			enmeies.gameObject.SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		float step = speed * Time.deltaTime;
		this.transform.position = Vector3.MoveTowards(this.transform.position, target.position, step);
		
		if(fadeOutMusicCheck)
		{
			FadeOut();
		}
		
		
	}
	void OnCollisionEnter(Collision col)
	{
		Debug.Log("hit");
		if(!checkCol)
		{
			checkCol = true;
			fadeOutMusicCheck = true;
			if(enmeies)
			{
				enmeies.gameObject.SetActive(true);
			}
			
			if(hellicopter)
			{
				hellicopter.gameObject.GetComponent<HelliFollow>().IsFollow = true;
			}
		}
	}
	void FadeOut()
	{
		
		if(audio1Volume > 0.1f)
		{
			audio1Volume -= 0.2f* Time.deltaTime;
			hellisound.volume = audio1Volume;
		}
		else
		{
			fadeOutMusicCheck = false;
		}
		
	}
}
