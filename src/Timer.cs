/*
 * Measures seconds since level load, minus a start offset and the total paused time, and shows the
 * whole seconds on its TextMesh. Toggle returns true once each time timeDelay passes since its
 * last true, and Update skips the label refresh on those frames.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	double start = -1;
	double startTime = -1;
	double seconds = -1;
	bool isStarted = false;
	bool isPaused = false;

	double start_paused_seconds = -1;
	double paused_seconds = -1;
	
	 float timeDelay;

	GameObject TimeForDisplay;
	TextMesh TM;
	void Start()
	{
		TM = GetComponent<TextMesh>();
	}
	public void reset()
	{
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused = false;

		// Moving the origin to now makes the elapsed time start again from zero.
		start = Time.timeSinceLevelLoad;
		startTime = 0;
	}

	void Update()
	{

		// When Toggle reports an interval elapsed the label is left as is; otherwise it shows the
		// whole seconds.
		if(Toggle())
		{
		}
		else
		{
			int timer = (int)seconds;
			TM.text = timer.ToString()+ "Seconds";
		}
	}
	public void pause()
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	public void resume()
	{
		isPaused = false;
		// Adds this pause's length so later readings leave it out; a 5 s pause takes 5 off.
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}

	public void SetTimeDuration(float t)
	{
		timeDelay = t;
	}

	public void Increment(float t)
	{
		start += t;

		// An origin later than now would give negative elapsed time, so the timer restarts
		// instead.
		if(start > Time.timeSinceLevelLoad)
		{
			reset();
		}
	}
	public void Decrement(float t)
	{
		start -= t;
		if(start < 0)
		{
			reset();
		}

	}

	public int GetElapsedTime()
	{
		if (!isPaused) {
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (int)seconds;
	
		}
		
		// While paused, the last computed value comes back, so the time appears frozen.
		return (int)seconds;
	}

	public float GetElapsedSeconds()
	{
		if (!isPaused) {
		seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (float)seconds;
			
			
		}
		
		return (float)seconds;
	}

	public bool Toggle()
	{

		if (!isPaused) {
		seconds = Time.timeSinceLevelLoad - start - paused_seconds;
		// With timeDelay 2, a reading of 2.01 returns true and becomes startTime, so the next true
		// needs 4.01 or more.
		if (seconds - startTime >= timeDelay) {
			startTime = seconds;
			return true;
		}
		return false;
		}
		
		return false;
	}
}
