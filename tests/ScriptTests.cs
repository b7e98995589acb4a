using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the engine stand-in's state is static.
public class ScriptTests : IDisposable
{
	List<GameObject> scene = new();

	T Put<T>() where T : Component
	{
		GameObject go = new GameObject();
		scene.Add(go);
		return go.AddComponent<T>();
	}

	static string Play(int frames, float seconds, Vector2? click = null)
	{
		StringWriter output = new StringWriter();
		// Each call swaps in a fresh writer, so the returned text holds only what its own frames
		// printed.
		Console.SetOut(output);
		// The click goes only to the last frame, so a button sees it once and earlier frames are
		// played without one.
		for (int n = 1; n <= frames; n++) Player.Frame(seconds, n == frames ? click : null);
		return output.ToString();
	}

	public void Dispose()
	{
		// Without this, the static player lists would keep running this test's scripts during
		// later tests.
		foreach (GameObject go in scene) UnityEngine.Object.DestroyImmediate(go);
	}

	[Fact]
	public void MenuStartGameLoadsLevelOne()
	{
		Put<Menu>();
		string beside = Play(1, 0.02f, new Vector2(612, 380));
		Assert.Contains("Label (454, 284, 400, 100) This is a fancy menu", beside);
		Assert.DoesNotContain("LoadLevel", beside);
		// The first click at (612, 380) must miss the start button; the second at (412, 359) must
		// hit it.
		Assert.Contains("LoadLevel 1", Play(1, 0.02f, new Vector2(412, 359)));
	}

	[Fact]
	public void LoadingScreenShowsTitleAfterFirstFrame()
	{
		Put<loadingScene>();
		Assert.Contains("Label (454, 284, 400, 100) Loading...", Play(1, 0.02f));
		string next = Play(1, 0.02f, new Vector2(500, 380));
		Assert.Contains("Label (454, 284, 400, 100) Kungfu Teacher", next);
		Assert.Contains("LoadLevel 6", next);
	}

	[Fact]
	public void CountdownTurnsHandAndLoadsLevelThreeAtFortySeconds()
	{
		HpAndTimer timer = Put<HpAndTimer>();
		timer.clockHand = new Texture2D(64, 64);
		timer.rect2 = new Rect(38, 620, 64, 64);
		// Twenty frames of 0.5 s make 10 seconds; after 59 more frames the total is 39.5 s with no
		// load, and one more frame reaches 40 s.
		Assert.EndsWith("Label (180, 645, 200, 100) 10\nDrawTexture (38, 620, 64, 64) texture 64x64 rotated 90 about (70, 684)\n", Play(20, 0.5f));
		Assert.DoesNotContain("LoadLevel", Play(59, 0.5f));
		Assert.Contains("LoadLevel 3", Play(1, 0.5f));
	}

	[Fact]
	public void TutorialClockKeepsCountAcrossLevelLoad()
	{
		Put<tutClockhand>();
		Play(1, 0.5f);
		Application.LoadLevel(2);
		Assert.Contains("Destroyed tutClockhand", Play(1, 0.5f));
		Put<tutClockhand>().rect2 = new Rect(38, 620, 64, 64);
		// Three frames of 0.5 s have been played in all, two of them before the reload, so 1.5
		// shows the count carried across it.
		Assert.Contains("Label (180, 645, 200, 100) 1.5\nDrawTexture (38, 620, 64, 64)", Play(1, 0.5f));
	}

	[Fact]
	public void GUIScriptDrawsTextureAtItsOwnSize()
	{
		Put<GUIScript>().target = new Texture2D(30, 20);
		Assert.Contains("Label (5, 5, 30, 20) texture 30x20", Play(1, 0.02f));
	}

	[Fact]
	public void SensorLightsBlinkAndAreRemovedAfterOneAndAHalfSeconds()
	{
		lightControl_L l = Put<lightControl_L>();
		lightControl_M m = Put<lightControl_M>();
		lightControl_R r = Put<lightControl_R>();
		Light left = l.leftSensor = new Light(), middle = m.leftSensor = new Light(), right = r.leftSensor = new Light();
		foreach (float intensity in new float[] { 1, 2, 3, 4, 5, 6, 7, 8, 7, 6, 5, 4, 3, 2, 1, 0, 1, 2, 3, 4, 5, 6, 7, 8 })
		{
			// Each frame is 0.0625 s, so the 24 checked frames cover exactly 1.5 s before any
			// script is removed.
			Assert.DoesNotContain("Destroyed", Play(1, 0.0625f));
			Assert.Equal(new[] { intensity, intensity, intensity }, new[] { left.intensity, middle.intensity, right.intensity });
		}
		Assert.Equal(new[] { -7f, 0f, 7f }, new[] { l.transform.position.x, m.transform.position.x, r.transform.position.x });
		// DestroyImmediate removes L and R at once, Destroy removes M at the end of the frame.
		Assert.EndsWith("Destroyed lightControl_L\nDestroyed lightControl_R\nDestroyed lightControl_M\n", Play(1, 0.0625f));
	}
}
