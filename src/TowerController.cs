/*
 * Defines a nine-region touch position enum and a raycast hit record.
 */
using UnityEngine;

public enum TouchPosition { Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft ,BottomRight};

struct casthit
{
	public int index;
	public float distance;
	public string name;
	
}
