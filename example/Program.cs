// The start: does the engine's part for the Title, Main and Result screens on the stand-in engine.
// It builds a screen from the game's classes, with the values that a scene would set on them, and
// after each typed line runs a second of frames and prints what the screen shows. A screen's name
// loads that screen; any other line is a button press, sent to the screen's manager object.
using System;
using UnityEngine;

public static class Screens {
	public static GameObject Receiver;
	public static Func<string> Show;

	public static void Load(string screen) {
		Engine.LoadScreen();
		if (GameObject.Find("TapjoyPlugin") == null) Keep("TapjoyPlugin").AddComponent<TapjoyPlugin>();
		if (GameObject.Find("GameCenter") == null) Keep("GameCenter").AddComponent<GameCenterManager>();
		if (screen == "Title") TitleScreen();
		else if (screen == "Main") MainScreen();
		else ResultScreen();
	}

	static void TitleScreen() {
		TitleManager t = Add<TitleManager>("TitleManager");
		t.SoundBG = Add<UISlicedSprite>("SoundBG").gameObject;
		t.HowToPlayPanel = Hidden("HowToPlayPanel");
		t.ButtonPanel = new GameObject("ButtonPanel");
		t.SoundMessage = Buttons("StartButton", "HowToPlayButton", "RankingButton", "SoundButton");
		t.TapJoy = GameObject.Find("TapjoyPlugin");
		t.GameCenter = GameObject.Find("GameCenter");
		Receiver = t.gameObject;
		Show = () => "Title: sound " + t.SoundBG.GetComponent<UISlicedSprite>().spriteName + ", how to play " + OnOff(t.HowToPlayPanel);
	}

	static void MainScreen() {
		BasketBallManager bbm = Add<BasketBallManager>("Manager");
		bbm.Life = 3;
		Slot s = Add<Slot>("Slot");
		// Face 0 is never picked by the first reel; the rates are the percent chance to copy.
		s.SlotContent = new int[] { 0, 20, 15, 15, 20, 10, 10, 10 };
		s.SlotContent2 = new int[] { 0, 40, 40, 40, 40, 40, 40, 40 };
		s.SlotContent3 = new int[] { 0, 30, 30, 30, 30, 30, 30, 30 };
		s.SlotTex = new Texture[8];
		s.Animations = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			s.SlotTex[i] = new Texture { name = "face" + i };
			s.Animations[i] = new GameObject("Animation" + i);
		}
		s.SlotBox = new GameObject[] { Add<Renderer>("SlotBox0").gameObject, Add<Renderer>("SlotBox1").gameObject, Add<Renderer>("SlotBox2").gameObject };
		s.SlotFlash = new GameObject[] { Hidden("SlotFlash0"), Hidden("SlotFlash1"), Hidden("SlotFlash2") };
		s.SlotBack = new GameObject[] { Hidden("SlotBack0"), Hidden("SlotBack1"), Hidden("SlotBack2") };
		s.Panel = new GameObject("Panel");
		Receiver = s.gameObject;
		Show = () => "Main: reels " + s.SlotBox[0].renderer.material.mainTexture.name + " " + s.SlotBox[1].renderer.material.mainTexture.name
			+ " " + s.SlotBox[2].renderer.material.mainTexture.name + ", score " + bbm.Score + ", lives " + bbm.Life + ", fever " + (bbm.isFeverTime ? "on" : "off");
	}

	static void ResultScreen() {
		ResultManager r = Add<ResultManager>("ResultManager");
		r.YourScore = Display("YourScore");
		r.HighScore = Display("HighScore");
		r.TotalShoots = Display("TotalShoots");
		r.Baskets = Display("Baskets");
		r.Fever = Display("Fever");
		r.NewRecord = Hidden("NewRecord");
		r.SoundMessage = Buttons("RetryButton", "MenuButton", "TwitterButton", "LineButton");
		r.GameCenter = GameObject.Find("GameCenter");
		Receiver = r.gameObject;
		Show = () => "Result: score " + Draw(r.YourScore) + ", high score " + Draw(r.HighScore) + ", shoots " + Draw(r.TotalShoots)
			+ ", baskets " + Draw(r.Baskets) + ", fever " + Draw(r.Fever) + ", new record " + OnOff(r.NewRecord);
	}

	// A seven-digit NumberDisplay: a digit object per place with its sprite, Dot and Dot2.
	public static GameObject Display(string name) {
		NumberDisplay d = Add<NumberDisplay>(name);
		d.NumberCount = 7;
		d.texturename = "num";
		d.specialname = "special";
		d.Number = new GameObject[7];
		for (int i = 0; i < 7; i++) d.Number[i] = Add<UISprite>(name + "Digit" + i).gameObject;
		d.Dot = Add<UISprite>(name + "Dot").gameObject;
		d.Dot2 = Add<UISprite>(name + "Dot2").gameObject;
		return d.gameObject;
	}

	// The digits that the display shows, with a comma where Dot or Dot2 shows.
	public static string Draw(GameObject display) {
		NumberDisplay d = display.GetComponent<NumberDisplay>();
		string text = "";
		for (int i = 0; i < 7; i++) {
			if ((i == 1 && d.Dot.GetComponent<UISprite>().alpha > 0) || (i == 4 && d.Dot2.GetComponent<UISprite>().alpha > 0)) text += ",";
			UISprite s = d.Number[i].GetComponentInChildren<UISprite>();
			if (s.alpha > 0) text += s.spriteName.Replace(d.texturename, "");
		}
		return text;
	}

	public static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Keep(string name) {
		GameObject go = new GameObject(name);
		GameObject.DontDestroyOnLoad(go);
		return go;
	}

	static GameObject Hidden(string name) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static GameObject[] Buttons(params string[] names) {
		return Array.ConvertAll(names, n => Add<UIButtonSound>(n).gameObject);
	}

	static string OnOff(GameObject go) {
		return go.activeSelf ? "on" : "off";
	}
}

public static class Program {
	static void Main() {
		string shown = null, line = "Title";
		while (line != null) {
			if (line == "Title" || line == "Main" || line == "Result") Application.LoadLevel(line);
			else if (line != "") Screens.Receiver.SendMessage(line);
			for (int frame = 0; frame < 60; frame++) {
				if (Application.loadedLevelName != shown) Screens.Load(shown = Application.loadedLevelName);
				Engine.RunFrame(1f / 60);
			}
			Console.WriteLine(Screens.Show());
			line = Console.ReadLine();
		}
	}
}
