/*
 * Runs the menu at index 0 and the two level selection screens through Game, reading sprites,
 * prefs, the audio listener, printed lines and the loaded level index. Prefs passed to Game.Start
 * stand for stored state, such as the high score, sound, music and unlocked levels, before the
 * menu loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start: the menu and the two level selection screens.</summary>
public class MenuTests
{
	[Fact]
	public void MenuOpensWithStoredScoreSoundMusicAdsAndLoopingDinos()
	{
		Time.timeScale = 0;
		GamePlayScript.dieEnemy = 5;
		// sound=1 and music=1 mean off: the listener is paused, the camera is silent, and both
		// sprites show their second image.
		string output = Game.Start("highScore=500 sound=1 music=1", "wait 0.1");
		Assert.Equal("500", Game.Find("score").GetComponent<TextMesh>().text);
		Assert.True(AudioListener.pause);
		Assert.Equal("sound2", Game.Sprite("sound"));
		Assert.Equal(0, Game.Find("camera").GetComponent<AudioSource>().volume);
		Assert.Equal("music2", Game.Sprite("music"));
		Assert.Contains("interstitial ad preloaded", output);
		Assert.Contains("interstitial ad shown at gamestart", output);
		Assert.Contains("banner ad shown at 7", output);
		Assert.Contains("Android game id ANDROID_GAME_ID", output);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, GamePlayScript.dieEnemy);
		// Each of the three menu dinos plays a looping animation.
		foreach (string dino in new[] { "dino1", "dino2", "dino3" })
			Assert.True(Game.Find(dino).GetComponent<Animation>().isPlaying && Game.Find(dino).GetComponent<Animation>().wrapMode == WrapMode.Loop);
	}

	[Fact]
	public void PlayShowsPressedThenLoadsLevelSelection()
	{
		Game.Start("");
		Game.Press("play");
		Assert.Equal("pressPlay", Game.Sprite("play"));
		// The press shows pressPlay but loads nothing; the release loads index 1.
		Assert.Equal(0, Application.loadedLevel);
		Game.Release();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SoundTogglesTheListenerAndItsPref()
	{
		Game.Start("", "click sound");
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound2", Game.Sprite("sound"));
		Game.Run("click sound");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound1", Game.Sprite("sound"));
	}

	[Fact]
	public void MusicTogglesTheCameraSourceAndSurvivesAReload()
	{
		Game.Start("", "click music");
		Assert.Equal(0, Game.Find("camera").GetComponent<AudioSource>().volume);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Game.Run("load menu");
		// The music pref outlives reloading the menu: the camera is still silent and the sprite is
		// still music2.
		Assert.Equal(0, Game.Find("camera").GetComponent<AudioSource>().volume);
		Assert.Equal("music2", Game.Sprite("music"));
		Game.Run("click music");
		Assert.Equal(1, Game.Find("camera").GetComponent<AudioSource>().volume);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal("music1", Game.Sprite("music"));
	}

	[Fact]
	public void MoreGamesAndRateOpenTheirLinks()
	{
		string output = Game.Start("", "click more", "click rate");
		// Both links go through Application.OpenURL, which the stub only prints.
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/developer?id=Example+Games", output);
		Assert.Contains("Application.OpenURL: market://details?id=com.example.game", output);
	}

	[Fact]
	public void ShareSendsOnePlainTextIntent()
	{
		string output = Game.Start("", "click share");
		// Exactly one line must describe a send intent of plain text with subject and text extras.
		Assert.Single(output.Split('\n'), line => line.Contains("startActivity: android.content.Intent setAction(ACTION_SEND) setType(text/plain) "
			+ "putExtra(EXTRA_SUBJECT, Dino Deadly Hunter: Assault) putExtra(EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.game)"));
	}

	[Fact]
	public void VideoShowsTheAdObjectWhichMakesAnInterstitial()
	{
		string output = Game.Start("", "click video", "wait 0.1");
		Assert.True(Game.Shown("unityAd"));
		Assert.NotNull(Game.Find("Admob").GetComponent<AdmobInterstitial>());
		Assert.Contains("Admob: interstitial ad shown", output);
	}

	[Fact]
	public void EscapeQuits()
	{
		Game.Start("");
		// Escape on the menu makes the command return false and raises the engine's quit flag that
		// Application.Quit sets.
		Assert.False(Program.Command("key escape"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BestScoreShowsItsUnpressedSpriteAfterARelease()
	{
		Game.Start("");
		Assert.Equal("pressed", Game.Sprite("myBest"));
		Game.Run("click myBest");
		Assert.Equal("unPressed", Game.Sprite("myBest"));
	}

	[Fact]
	public void LevelSelectionShowsTheLocksOfLockedLevels()
	{
		Game.Start("", "load levelselect", "wait 0.1");
		// With no prefs, the screen stores 1 unlocked level, so only lock1 is hidden.
		Assert.Equal(1, PlayerPrefs.GetInt("levels"));
		Assert.Equal(new[] { false, true, true }, new[] { "lock1", "lock2", "lock3" }.Select(Game.Shown));
		Game.Start("levels=2", "load levelselect", "wait 0.1");
		Assert.Equal(new[] { false, false, true }, new[] { "lock1", "lock2", "lock3" }.Select(Game.Shown));
	}

	[Fact]
	public void PicturesLoadTheirLevelsOrTheLockDialog()
	{
		Game.Start("levels=2", "load levelselect", "click picture3");
		Assert.True(Game.Shown("lockDialog"));
		Game.Run("click picture1", "click back");
		// With the lock dialog up, picture1 and back load nothing and the index stays 1. After ok,
		// picture1 loads 3 and picture2 loads 4.
		Assert.Equal(1, Application.loadedLevel);
		Game.Run("click ok");
		Assert.False(Game.Shown("lockDialog"));
		Game.Run("click picture1");
		Assert.Equal(3, Application.loadedLevel);
		Game.Run("load levelselect", "click picture2");
		Assert.Equal(4, Application.loadedLevel);
		Game.Run("load levelselect", "click back");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelsOpensUnlockedLevelsByNameAndEscapeGoesBack()
	{
		Game.Start("levels=2", "load levels", "wait 0.1");
		Assert.Equal(new[] { true, true, false }, new[] { "level1", "level2", "level3" }.Select(n => Game.Find(n).GetComponent<BoxCollider>().enabled));
		Assert.Equal(new[] { false, false, true }, new[] { "locked1", "locked2", "locked3" }.Select(Game.Shown));
		Game.Run("click level3");
		// Clicking the locked level3, whose collider is off, leaves the index at 2. Level2 loads
		// 4, as picture2 does, and escape goes back to 1.
		Assert.Equal(2, Application.loadedLevel);
		Game.Run("click level2");
		Assert.Equal(4, Application.loadedLevel);
		Game.Run("load levels", "key escape");
		Assert.Equal(1, Application.loadedLevel);
	}
}
