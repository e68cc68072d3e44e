/*
 * Drives the game through Game.Start and Game.Run script commands and checks the expected results:
 * a Timer's elapsed seconds across waits, pause, resume and adjustments, its text on a TextMesh
 * label, and a list script's contents plus a line logged after loading a level.
 */
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>The jobs that need no scene of their own.</summary>
public class ScriptTests
{
	[Fact]
	public void TimerFollowsLevelTimeStandsWhilePausedAndRestarts()
	{
		Game.Start("");
		GameObject holder = new GameObject("timerForgame");
		holder.SetActive(false);
		Timer timer = holder.AddComponent<Timer>();
		timer.reset();
		timer.SetTimeDuration(0.9f);
		Game.Run("wait 2");
		Assert.Equal(2, timer.GetElapsedSeconds(), 2);
		// With a 0.9 second duration, two calls in a row are expected to return true, then false.
		Assert.True(timer.Toggle());
		Assert.False(timer.Toggle());
		timer.pause();
		Game.Run("wait 1");
		Assert.Equal(2, timer.GetElapsedSeconds(), 2);
		Assert.False(timer.Toggle());
		timer.resume();
		Game.Run("wait 1");
		Assert.Equal(3, timer.GetElapsedSeconds(), 2);
		Assert.True(timer.Toggle());

		// After 3 seconds, Increment(100) is expected to leave 0, and Decrement(100) after one
		// more second is also expected to leave 0.
		timer.Increment(100);
		Assert.Equal(0, timer.GetElapsedSeconds(), 2);
		Game.Run("wait 1");
		timer.Decrement(100);
		Assert.Equal(0, timer.GetElapsedSeconds(), 2);
		timer.Decrement(0.5f);
		Assert.Equal(0.5, timer.GetElapsedSeconds(), 2);

		GameObject label = new GameObject("time");
		TextMesh time = label.AddComponent<TextMesh>();
		timer = label.AddComponent<Timer>();
		timer.reset();
		timer.SetTimeDuration(10);
		Game.Run("wait 2.5");
		// 2.5 seconds is expected to show as whole seconds.
		Assert.Equal("2Seconds", time.text);
	}

	[Fact]
	public void ListHoldsNameAndFiveItemsACallAndLogsTheFirstOnReturn()
	{
		NewBehaviourScript list = new NewBehaviourScript("Ann");
		list.AddInlist();
		list.AddInlist();
		// The name comes first, and each call appends item0 to item4, so two calls give eleven
		// entries.
		Assert.Equal(new ArrayList { "Ann", "item0", "item1", "item2", "item3", "item4", "item0", "item1", "item2", "item3", "item4" }, list.arrayList);

		Assert.Contains("Sara And tomas in love", Game.Start("", "load level1", "key return"));
	}
}
