/*
 * Stores two private strings, a subject and a message body.
 */
using UnityEngine;

public class shareApp : MonoBehaviour {
	private string subject = "WORD-O-MAZE";
	private string body = "PLAY THIS AWESOME GAME. GET IT ON THE PLAYSTORE AT LINK";
	
}
