/*
 * Tests one game component at a time: each adds it to a bare object with Screens.Add or
 * Screens.Display, sets its public fields, runs frames through Run and asserts on the transform,
 * sprites, material or loaded level it changed. Timing cases rest on how many whole frames pass.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with no objects, nothing saved and nothing reported.
public abstract class ScreenTest {
	protected ScreenTest() {
		// Clear also drops objects kept by DontDestroyOnLoad, which Engine.LoadScreen would keep,
		// so each test that loads a screen builds its own TapjoyPlugin and GameCenter.
		Engine.objects.Clear();
		PlayerPrefs.DeleteAll();
		Social.localUser.authenticated = false;
		Social.reportedScores.Clear();
		Social.leaderboardShown = 0;
		Application.loadedLevelName = null;
		Application.openedURL = null;
	}

	/// <summary>
	/// Runs Math.Round(seconds / step) frames of step seconds each: Run(1) is four frames of 0.25,
	/// and Run(0.28f, 0.04f) is seven of 0.04.
	/// </summary>
	protected static void Run(float seconds, float step = 0.25f) {
		for (int i = 0; i < System.Math.Round(seconds / step); i++) Engine.RunFrame(step);
	}
}

public class ComponentTests : ScreenTest {
	[Fact]
	public void CircleRotatorsTurnAboutYByTheirDegreesASecond() {
		CircleRotate1 one = Screens.Add<CircleRotate1>("One");
		CircleRotate2 two = Screens.Add<CircleRotate2>("Two");
		// Four frames of 0.25 make one second, so the expected angles are a second's turn: 15
		// degrees about y for the first and -10 for the second.
		Run(1);
		Assert.Equal(new Vector3(0, 15, 0), one.transform.eulerAngles);
		Assert.Equal(new Vector3(0, -10, 0), two.transform.eulerAngles);
	}

	[Fact]
	public void ModelRotatorTurnsBySpeedsUntilStoppedAndRestarted() {
		ModelRotator r = Screens.Add<ModelRotator>("Model");
		r.Speedx = 10;
		r.Speedy = 20;
		r.Speedz = 30;
		Run(1);
		r.gameObject.SendMessage("StopRotation");
		Run(1);
		// The second run, after StopRotation, adds nothing; StartRotation then adds the same
		// one-second turn again.
		Assert.Equal(new Vector3(10, 20, 30), r.transform.eulerAngles);
		r.gameObject.SendMessage("StartRotation");
		Run(1);
		Assert.Equal(new Vector3(20, 40, 60), r.transform.eulerAngles);
	}

	[Fact]
	public void NumberDisplayDrawsTheDigitsAndMovesByAdjustRateADigit() {
		NumberDisplay d = Screens.Display("Score").GetComponent<NumberDisplay>();
		d.isAdjustPosition = true;
		d.DefaultPosition = 10;
		d.AdjustRate = -5;
		d.SetNumber(1234);
		Run(0.25f);
		// One frame runs Start and Update; 1234 has four digits, so x is expected at
		// DefaultPosition plus four AdjustRate steps: 10 + 4 * -5 = -10.
		Assert.Equal("1,234", Screens.Draw(d.gameObject));
		Assert.Equal(-10, d.transform.localPosition.x);
	}

	/// <summary>
	/// Draw puts a comma before place 1 when Dot shows and before place 4 when Dot2 shows, so
	/// 999999 draws with Dot2 only and 1000000 with both; 0 still draws its last digit.
	/// </summary>
	[Theory]
	[InlineData(0, "0")]
	[InlineData(999, "999")]
	[InlineData(999999, "999,999")]
	[InlineData(1000000, "1,000,000")]
	public void NumberDisplayShowsTheLastDigitAlwaysAndItsDotsOver999And999999(int number, string drawn) {
		NumberDisplay d = Screens.Display("Score").GetComponent<NumberDisplay>();
		d.SetNumber(number);
		Run(0.25f);
		Assert.Equal(drawn, Screens.Draw(d.gameObject));
	}

	[Fact]
	public void NumberDisplayDrawsTheSpecialSpriteInTheFirstSlotForOneFrame() {
		NumberDisplay d = Screens.Display("Score").GetComponent<NumberDisplay>();
		UISprite first = d.Number[0].GetComponent<UISprite>();
		d.SetSpecial();
		Run(0.25f);
		Assert.Equal("special", first.spriteName);
		Run(0.25f);
		Assert.Equal("num0", first.spriteName);
	}

	[Fact]
	public void PlatformAdjustRemovesTheRankingButtonAndCentresHowTo() {
		PlatformAdjust p = Screens.Add<PlatformAdjust>("Adjust");
		p.RankingBtn = new GameObject("RankingButton");
		p.HowToBtn = new GameObject("HowToButton");
		p.HowToBtn.transform.localPosition = new Vector3(120, -40, 0);
		Run(0.25f);
		Assert.Null(GameObject.Find("RankingButton"));
		Assert.Equal(new Vector3(0, -40, 0), p.HowToBtn.transform.localPosition);
	}

	[Theory]
	[InlineData(false, "Title")]
	[InlineData(true, null)]
	public void SceneJumpLoadsTitleAfterItsTimeUnlessStopped(bool stop, string loaded) {
		SceneJump j = Screens.Add<SceneJump>("Jump");
		j.time = 2;
		j.isStopJump = stop;
		Run(1);
		// Four frames in, with time set to 2, nothing is loaded yet; after eight frames Title is
		// loaded unless isStopJump is set.
		Assert.Null(Application.loadedLevelName);
		Run(1);
		Assert.Equal(loaded, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1f, false)]
	[InlineData(0f, true)]
	public void SelfDestroyerDestroysItsObjectAfterAPositiveTimer(float timer, bool stays) {
		Screens.Add<SelfDestroyer>("Effect").Timer = timer;
		Run(0.75f);
		// Three frames (0.75 s) leave a Timer of 1 unfinished and the fourth reaches it; a Timer
		// of 0 is the case where the object stays.
		Assert.NotNull(GameObject.Find("Effect"));
		Run(0.25f);
		Assert.Equal(stays, GameObject.Find("Effect") != null);
	}

	[Fact]
	public void TextureAnimationSetsTheNextTextureEverySpeedSecondsAndWraps() {
		TextureAnimation a = Screens.Add<TextureAnimation>("Animated");
		Material material = a.gameObject.AddComponent<Renderer>().material;
		a.textures = new Texture[] { new Texture(), new Texture() };
		a.Speed = 0.5f;
		List<Texture> shown = new List<Texture>();
		for (int i = 0; i < 5; i++) {
			Run(0.25f);
			shown.Add(material.mainTexture);
		}
		// With Speed 0.5 and frames of 0.25 each texture shows for two frames, and the second
		// change wraps back to the first texture.
		Assert.Equal(new[] { a.textures[0], a.textures[0], a.textures[1], a.textures[1], a.textures[0] }, shown);
	}

	[Theory]
	[InlineData(0.5f, 0.5f)]
	[InlineData(2f, 1f)]
	public void TranspiracyRaisesAlphaAfterStartTimeForUseTimeNeverPastOne(float speed, float alpha) {
		Transpiracy t = Screens.Add<Transpiracy>("Fade");
		Material material = t.gameObject.AddComponent<Renderer>().material;
		t.StartTime = 0.5f;
		t.UseTime = 1;
		t.Speed = speed;
		Run(0.5f);
		// Two frames only reach StartTime, so alpha is still 0; over the UseTime of 1 second,
		// Speed 0.5 raises it to 0.5, while Speed 2 would pass 1 and is held there.
		Assert.Equal(0, material.color.a);
		Run(2);
		Assert.Equal(alpha, material.color.a);
	}
}
