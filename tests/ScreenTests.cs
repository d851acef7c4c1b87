/*
 * Tests the three screens as Screens.Load builds them: a test saves any settings, loads a screen,
 * runs frames so Start runs, then presses buttons by SendMessage, which calls the method at once.
 * It checks saved settings, sprites, volumes, ad counts, Social reports and the level or URL
 * opened. Main and Result share the score only through PlayerPrefs.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The screens as the example builds them, with their managers' buttons pressed by SendMessage.
public class ScreenTests : ScreenTest {
	/// <summary>
	/// Screens.Load removes the previous screen's objects but kept ones, and points Receiver at the
	/// new manager's object.
	/// </summary>
	static T Load<T>(string screen) where T : Component {
		Screens.Load(screen);
		return Screens.Receiver.GetComponent<T>();
	}

	static TapjoyPlugin Ads { get { return GameObject.Find("TapjoyPlugin").GetComponent<TapjoyPlugin>(); } }

	static BasketBallManager Manager { get { return GameObject.Find("Manager").GetComponent<BasketBallManager>(); } }

	[Fact]
	public void TitleSoundTogglesTheSavedSettingTheVolumesAndTheSprite() {
		TitleManager t = Load<TitleManager>("Title");
		UISprite sound = t.SoundBG.GetComponent<UISlicedSprite>();
		Run(0.25f);
		// Sound saved as 0, which GetInt gives when unset, shows menu_on; each press flips the
		// saved value between 0 and 1, the sprite and all four button volumes.
		Assert.Equal("menu_on", sound.spriteName);
		t.gameObject.SendMessage("Sound");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("menu_off", sound.spriteName);
		Assert.All(t.SoundMessage, b => Assert.Equal(0, b.GetComponent<UIButtonSound>().volume));
		t.gameObject.SendMessage("Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("menu_on", sound.spriteName);
		Assert.All(t.SoundMessage, b => Assert.Equal(1, b.GetComponent<UIButtonSound>().volume));
	}

	[Fact]
	public void TitleStartsMutedWhenSoundWasSavedOff() {
		// Saved before the screen is loaded and run, so the screen starts muted.
		PlayerPrefs.SetInt("Sound", 1);
		TitleManager t = Load<TitleManager>("Title");
		Run(0.25f);
		Assert.Equal("menu_off", t.SoundBG.GetComponent<UISlicedSprite>().spriteName);
		Assert.All(t.SoundMessage, b => Assert.Equal(0, b.GetComponent<UIButtonSound>().volume));
	}

	[Fact]
	public void TitleAsksForAdsOnceTogglesHowToShowsRankingAndStartsMain() {
		TitleManager t = Load<TitleManager>("Title");
		Run(1);
		// Four frames still count one request of each kind.
		Assert.Equal(1, Ads.bannerRequests);
		Assert.Equal(1, Ads.fullScreenRequests);
		t.gameObject.SendMessage("HowToPlay");
		Assert.True(t.HowToPlayPanel.activeSelf);
		t.gameObject.SendMessage("HowToPlay");
		Assert.False(t.HowToPlayPanel.activeSelf);
		t.gameObject.SendMessage("Ranking");
		Assert.Equal(1, Social.leaderboardShown);
		t.gameObject.SendMessage("StartGame");
		Assert.Null(GameObject.Find("ButtonPanel"));
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void GameCenterSignsInAndReportsToItsLeaderboard() {
		GameCenterManager g = Screens.Add<GameCenterManager>("GameCenter");
		Run(0.25f);
		// The first frame is expected to sign in; Social keeps each report as a (leaderboard,
		// score) pair.
		Assert.True(Social.localUser.authenticated);
		g.ReportScore(1500);
		Assert.Equal(new KeyValuePair<string, long>("basketballfever", 1500), Assert.Single(Social.reportedScores));
	}

	// The Main screen, started, with one face for the first reel and the rates of the other two.
	static Slot StartMain(int face, int rate2, int rate3) {
		Slot s = Load<Slot>("Main");
		// All zeros but one entry, so the first reel can only show that face; rates of 100 give a
		// full row.
		s.SlotContent = new int[8];
		s.SlotContent[face] = 1;
		s.SlotContent2 = Enumerable.Repeat(rate2, 8).ToArray();
		s.SlotContent3 = Enumerable.Repeat(rate3, 8).ToArray();
		// Set before the first frame, so Start and Update see these arrays instead of the ones
		// MainScreen set.
		Run(0.25f);
		return s;
	}

	[Fact]
	public void SlotPaysThreeSevensIntoTheScoreThatResultShows() {
		Slot s = StartMain(7, 100, 100);
		s.gameObject.SendMessage("SetAllSlot");
		Run(0.25f);
		Assert.Equal(3, s.SlotPhase);
		Assert.All(s.SlotBox, b => Assert.Equal("face7", b.renderer.material.mainTexture.name));
		// A row of face 7 pays 1000 and clones Animation6, one below the face; UseDefaultAnimation
		// then adds 2 and clones Animation7.
		Assert.Equal(1000, Manager.Score);
		Assert.NotNull(GameObject.Find("Animation6(Clone)"));
		s.gameObject.SendMessage("UseDefaultAnimation");
		Assert.Equal(1002, Manager.Score);
		Assert.NotNull(GameObject.Find("Animation7(Clone)"));
		// Loading Result removes the Main objects, so the score reaches it only through MyScore,
		// which AddScore saves.
		ResultManager r = Load<ResultManager>("Result");
		Run(0.25f);
		Assert.Equal("1,002", Screens.Draw(r.YourScore));
	}

	/// <summary>
	/// Each full row pays its own prize: face 1 a life, face 5 fever, the others a score from 0 to
	/// 100; the clone named is face - 1 in each case.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 4, false)]
	[InlineData(2, 30, 3, false)]
	[InlineData(3, 50, 3, false)]
	[InlineData(4, 10, 3, false)]
	[InlineData(5, 0, 3, true)]
	[InlineData(6, 100, 3, false)]
	public void SlotPaysEachFaceOfAFullRow(int face, int score, int life, bool fever) {
		Slot s = StartMain(face, 100, 100);
		s.gameObject.SendMessage("SetAllSlot");
		Assert.Equal(score, Manager.Score);
		Assert.Equal(life, Manager.Life);
		Assert.Equal(fever, Manager.isFeverTime);
		Assert.NotNull(GameObject.Find("Animation" + (face - 1) + "(Clone)"));
	}

	/// <summary>
	/// Without fever the third reel matches the second only when its own rate copies it, and
	/// neither row pays; a rate of -1 is the case expected never to copy. In fever the third
	/// matches and pays 1000 with no life lost.
	/// </summary>
	[Theory]
	[InlineData(false, 100, -1, 0, 1.5f)]
	[InlineData(false, -1, 100, 0, 1.5f)]
	[InlineData(true, 100, -1, 1000, 0.5f)]
	public void SlotThirdReelCopiesTheSecondByItsRateOrInFeverAndTheRowResetsAfterItsPause(bool fever, int rate2, int rate3, int score, float pause) {
		Slot s = StartMain(7, rate2, rate3);
		Manager.isFeverTime = fever;
		s.gameObject.SendMessage("SetAllSlot");
		Assert.Equal(score, Manager.Score);
		Assert.Equal(3, Manager.Life);
		// Steps of 0.05: pause 1.5 gives 28 frames (1.4 s), still phase 3, then four more reach
		// 1.6 s and phase 0; pause 0.5 gives 8 frames, then 12.
		Run(pause - 0.1f, 0.05f);
		Assert.Equal(fever || rate3 > 0, s.SlotBox[2].renderer.material.mainTexture == s.SlotBox[1].renderer.material.mainTexture);
		Assert.Equal(3, s.SlotPhase);
		Run(0.2f, 0.05f);
		Assert.Equal(0, s.SlotPhase);
	}

	[Fact]
	public void SetTwoSlotsStopsTwoReelsThreeTenthsApartMakesTheSlotReadyAndSetAllSlotThenStopsOnlyTheThird() {
		Slot s = StartMain(7, 100, 100);
		s.gameObject.SendMessage("SetTwoSlots");
		// Seven frames (0.28 s) leave phase 0 and the eighth (0.32 s) reaches 1, so the first reel
		// stops near 0.3 s; phase 2 and isSlotReady come between 0.56 and 0.64 s.
		Run(0.28f, 0.04f);
		Assert.Equal(0, s.SlotPhase);
		Run(0.04f, 0.04f);
		Assert.Equal(1, s.SlotPhase);
		Run(0.24f, 0.04f);
		Assert.False(s.isSlotReady);
		Run(0.08f, 0.04f);
		Assert.Equal(2, s.SlotPhase);
		Assert.True(s.isSlotReady);
		s.gameObject.SendMessage("SetAllSlot");
		Assert.Equal(3, s.SlotPhase);
		Assert.Equal(1000, Manager.Score);
	}

	[Fact]
	public void ResultShowsTheSavedNumbersMakesAHigherScoreTheHighScoreAndReportsItOnce() {
		PlayerPrefs.SetInt("MyScore", 1200);
		PlayerPrefs.SetInt("HighScore", 900);
		PlayerPrefs.SetInt("TotalShoots", 40);
		PlayerPrefs.SetInt("Baskets", 25);
		PlayerPrefs.SetInt("Fever", 3);
		ResultManager r = Load<ResultManager>("Result");
		// MyScore 1200 beats HighScore 900, so the high score becomes 1200, NewRecord shows and
		// exactly one report is made.
		Run(1);
		Assert.Equal(new[] { "1,200", "1,200", "40", "25", "3" }, new[] { r.YourScore, r.HighScore, r.TotalShoots, r.Baskets, r.Fever }.Select(Screens.Draw));
		Assert.True(r.NewRecord.activeSelf);
		Assert.Equal(1200, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(new KeyValuePair<string, long>("basketballfever", 1200), Assert.Single(Social.reportedScores));
		Assert.Equal(1, Ads.bannerRequests);
		Assert.Equal(1, Ads.fullScreenRequests);
	}

	[Fact]
	public void ResultKeepsATiedHighScoreAndMutesTheButtonsWhenSoundIsNotZero() {
		PlayerPrefs.SetInt("MyScore", 900);
		PlayerPrefs.SetInt("HighScore", 900);
		// A Sound other than 0, here 2, is expected to mute; a score tied with the high score is
		// no new record.
		PlayerPrefs.SetInt("Sound", 2);
		ResultManager r = Load<ResultManager>("Result");
		Run(0.25f);
		Assert.False(r.NewRecord.activeSelf);
		Assert.False(r.isSoundOn);
		Assert.All(r.SoundMessage, b => Assert.Equal(0, b.GetComponent<UIButtonSound>().volume));
	}

	[Theory]
	[InlineData("Retry", "Main")]
	[InlineData("Menu", "Title")]
	public void ResultButtonsLoadTheirScreen(string button, string screen) {
		Load<ResultManager>("Result").gameObject.SendMessage(button);
		Assert.Equal(screen, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Twitter", "en-US", "https://twitter.com/intent/tweet?source=webclient&text=", "Ijust got 120points", "/basket/index.html")]
	[InlineData("Line", "ja-JP", "http://line.naver.jp/R/msg/text/?", "バスケットボール☆フィーバーで120ポイント", "/basket/jp/index.html")]
	public void ResultSharesTheScoreInTheSystemLanguage(string button, string culture, string url, string text, string link) {
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		PlayerPrefs.SetInt("MyScore", 120);
		Load<ResultManager>("Result").gameObject.SendMessage(button);
		Assert.StartsWith(url + WWW.EscapeURL(text), Application.openedURL);
		Assert.EndsWith(WWW.EscapeURL(link), Application.openedURL);
	}
}
