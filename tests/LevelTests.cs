/*
 * Plays the level scenes through Game and checks, after each step, which objects are shown, the
 * time scale, prefs, shared statics and the loaded level index. Press and Release split a click
 * over two frames so the pressed sprite can be read between them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level scenes: briefing, spawner, pause, score, mission complete and failed.</summary>
public class LevelTests
{
	[Fact]
	public void NextStartsPlayAndEscapeWaitsForIt()
	{
		// Escape before Next opens no pause dialog and leaves the briefing camera up.
		Game.Start("", "load level1", "key escape");
		Assert.False(Game.Shown("pauseDialog"));
		Assert.True(Game.Shown("briefingCamera"));
		Game.Press("next");
		Assert.Equal("pressNext", Game.Sprite("next"));
		Game.Release();
		Assert.True(Game.Find("spawner").GetComponent<Spawner>().enabled);
		Assert.True(Game.Shown("pause") && Game.Shown("player"));
		Assert.DoesNotContain(new[] { "briefingText", "mission", "briefingCamera", "next" }, Game.Shown);
	}

	[Fact]
	public void SpawnerBringsADinoEachIntervalOnlyWhileOn()
	{
		Game.Start("", "load level3", "wait 6");
		Assert.Equal(0, Game.Count("dino"));
		// No dino appears in the 6 s before Next. After Next the first comes between 4.9 and 5.1
		// s, and the next 5 s later.
		Game.Run("click next", "wait 4.9");
		Assert.Equal(0, Game.Count("dino"));
		Game.Run("wait 0.2");
		Assert.Equal(1, Game.Count("dino"));
		Game.Run("wait 5");
		Assert.Equal(2, Game.Count("dino"));
		// Switching the spawner off stops new dinos but leaves the two already there.
		Game.Find("spawner").SetActive(false);
		Game.Run("wait 10");
		Assert.Equal(2, Game.Count("dino"));
	}

	[Fact]
	public void PauseFreezesAndTakesTurnsWithAdsThenResumesRestartsOrLeaves()
	{
		string output = Game.Start("", "load level1", "click next", "key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.All(new[] { "pauseDialog", "resume", "restart", "main" }, name => Assert.True(Game.Shown(name)));
		Assert.False(Game.Shown("pause") || Game.Control);
		output += Game.Run("click resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Shown("pauseDialog"));
		Assert.True(Game.Shown("pause") && Game.Control);
		output += Game.Run("click pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Shown("unityAd"));
		// Of the two pauses, the escape and the pause button, only one prints the ad line.
		Assert.Single(output.Split('\n'), line => line.Contains("interstitial ad shown at gamepause"));

		GamePlayScript.dieEnemy = 3;
		Game.Run("click restart");
		// Restart reloads index 3, the level being played, and clears the kill count.
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Game.Shown("next"));
		Assert.Equal(0, GamePlayScript.dieEnemy);
		GamePlayScript.dieEnemy = 3;
		Game.Run("click next", "key escape", "click main");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, GamePlayScript.dieEnemy);
	}

	[Fact]
	public void AKilledDinoCountsAndTheLabelShowsTheScore()
	{
		Game.Start("", "load level1", "click next", "wait 5.6", "key return", "wait 0.5");
		Assert.Equal(1, GamePlayScript.dieEnemy);
		Assert.Equal("Score : 85", Game.Find("score").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void MissionCompleteUnlocksTheNextLevelAndPlayCanGoOn()
	{
		Game.Start("highScore=100", "load level1", "click next");
		GamePlayScript.dieEnemy = 25;
		Game.Run("wait 0.1");
		Assert.True(Game.Shown("missionComplete") && Game.Shown("levelButton"));
		Assert.False(Game.Shown("spawner") || Game.Control);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		// The high score becomes 25 times 85 = 2125, replacing the stored 100. Level two's 48
		// kills give 48 times 85 = 4080, matching the 85 per kill in the score label.
		Assert.Equal(2125, PlayerPrefs.GetInt("highScore"));
		Game.Press("levelButton");
		Assert.Equal("pressLevel", Game.Sprite("levelButton"));
		Game.Release();
		Game.Run("wait 1");
		Assert.False(Game.Shown("missionComplete") || Game.Shown("levelButton"));
		Assert.True(Game.Shown("spawner") && Game.Control);
		Assert.Equal(1, Time.timeScale);

		Game.Run("load level2", "click next");
		GamePlayScript.dieEnemy = 48;
		Game.Run("wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("levels"));
		Assert.Equal(4080, PlayerPrefs.GetInt("highScore"));

		Game.Start("levels=3", "load level1", "click next");
		GamePlayScript.dieEnemy = 25;
		Game.Run("wait 0.1");
		// With levels already at 3, finishing level one does not lower it.
		Assert.Equal(3, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void HealthShortensThenTheMissionFailsAndItsButtonsRestartOrLeave()
	{
		string output = Game.Start("", "load level1", "click next", "wait 5.5");
		PlayerHealthScript health = Game.Find("player").GetComponent<PlayerHealthScript>();
		for (int i = 0; i < 8; i++) health.HealthReduce();
		// Eight reductions scale the health bar to 0.12 but do not yet fail the mission.
		Assert.Equal(0.12f, Game.Find("health").transform.localScale.x, 3);
		Assert.False(Game.Shown("missionFailed"));
		output += Game.Run("wait 0.1");
		Assert.Equal(1, Game.Count("dino"));
		health.HealthReduce();
		health.HealthReduce();
		output += Game.Run("wait 0.1", "key escape");
		// Ten reductions fail it: the escape that follows opens no pause dialog, the dinos are
		// cleared, and time and sound stop.
		Assert.True(Game.Shown("missionFailed") && Game.Shown("failedRestart") && Game.Shown("failedMain"));
		Assert.False(Game.Shown("pauseDialog") || Game.Shown("spawner") || Game.Control);
		Assert.Equal(0, Game.Count("dino"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		// Only one ad line is printed for the failure.
		Assert.Equal(1, output.Split('\n').Count(line => line.Contains("gamegift") || line.Contains("Admob: interstitial")));

		GamePlayScript.dieEnemy = 3;
		Game.Run("click failedRestart");
		// Failed restart reloads index 3 and resets hits, kills, time scale and volume.
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(8, PlayerHealthScript.hitsLeft);
		Assert.Equal(0, GamePlayScript.dieEnemy);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Game.Run("click next", "wait 0.1");
		for (int i = 0; i < 9; i++) Game.Find("player").GetComponent<PlayerHealthScript>().HealthReduce();
		Game.Run("click failedMain");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(8, PlayerHealthScript.hitsLeft);
	}
}
