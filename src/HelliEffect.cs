using UnityEngine;
using System.Collections.Generic;

public class HelliEffect : MonoBehaviour
{
	
	public List<Component> components;
	
	void Start () 
	{	
		// Collects every other component on this object, including Transform, so the Enter key can
		// disable the scripts among them.
		components = new List<Component>();
		
		foreach(Component comp in GetComponents<Component>())
		{
			if(comp != this)
			{
				components.Add(comp);
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Everytime the enter key is pressed, goes through the list of script components 
		if (Input.GetKeyDown("return"))
		{
			
			foreach(Component comp in components)
			{
				// A Transform cannot be disabled, so it is only logged.
				if(comp.GetType()==typeof(Transform))
				{
					Debug.Log("Transform is here");
				}
				else if(comp is MonoBehaviour)
				{
					MonoBehaviour mono = (MonoBehaviour)comp;
					mono.enabled = false;
					Debug.Log(mono.GetComponent<MonoBehaviour>().name);
				}
			}
			
		}
	}
}
