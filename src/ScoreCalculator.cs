/*
 * Adds 300 points per headshot and floats a HeadShotScore label upward with iTween, hiding it
 * again when the tween completes.
 */
using UnityEngine;

public class ScoreCalculator : MonoBehaviour {
	int Score;
	public GameObject HeadShotScore;
	Vector3 StartPosition;
	// Use this for initialization
	void Start () {
		StartPosition = HeadShotScore.transform.localPosition;
	}
	
	public void ScoreCalculate () {
		
	}

	public void ScoreCalculateHeadShot()
	{		
		Score = Score + 300;

		// Going back to the position captured in Start makes every headshot float from the same
		// point.
		HeadShotScore.transform.localPosition = StartPosition;
		HeadShotScore.SetActive (true);
		iTween.MoveTo(HeadShotScore, iTween.Hash("y", 15.25125f,"islocal", true,
		                                         "time", 2.0f, "easetype", iTween.EaseType.easeInOutSine,
		                                         "oncomplete", "Disappear", "oncompletetarget", this.transform.gameObject));
	}
	void OnGUI()
	{
	}

	void Disappear()
	{
		HeadShotScore.SetActive (false);
	}
}
