/*
 * Holds the static dieEnemy counter; Start creates one inactive GameObject.
 */
using System.Security;
using UnityEngine;

public class GamePlayScript : MonoBehaviour {
    public static int dieEnemy;
    GameObject timer;
    Timer t;
    void Start () {
        timer=new GameObject("timerForgame");
        timer.SetActive(false);
    }  
    void Update () {
    }
}
