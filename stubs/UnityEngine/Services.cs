// Stand-in for the Unity engine (4.x API): its values, time, log, saved settings, and what it does
// outside the program (loading a level, opening a URL, the Social leaderboard), which is only written
// to the log and kept here for the example and the tests to read.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	public static Vector3 down { get { return new Vector3(0, -1, 0); } }

	public static Vector3 operator *(Vector3 v, float f) {
		return new Vector3(v.x * f, v.y * f, v.z * f);
	}
}

public struct Color {
	public float r, g, b, a;

	public Color(float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}
}

public static class Time {
	public static float deltaTime;
}

public static class Debug {
	public static void Log(object message) {
		Console.WriteLine(message);
	}
}

public static class Mathf {
	public static float Pow(float f, float p) {
		return (float)Math.Pow(f, p);
	}
}

public static class Random {
	static System.Random random = new System.Random();

	public static int Range(int min, int max) {
		return random.Next(min, max);
	}
}

public static class PlayerPrefs {
	static Dictionary<string, int> values = new Dictionary<string, int>();

	public static int GetInt(string key) {
		int value;
		return values.TryGetValue(key, out value) ? value : 0;
	}

	public static void SetInt(string key, int value) {
		values[key] = value;
	}

	public static void DeleteAll() {
		values.Clear();
	}
}

public enum SystemLanguage {
	English,
	Japanese,
}

public static class Application {
	public static string loadedLevelName;
	public static string openedURL;

	public static SystemLanguage systemLanguage {
		get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
	}

	public static void LoadLevel(string name) {
		Debug.Log("LoadLevel " + name);
		loadedLevelName = name;
	}

	public static void OpenURL(string url) {
		Debug.Log("OpenURL " + url);
		openedURL = url;
	}
}

public static class WWW {
	public static string EscapeURL(string s) {
		return Uri.EscapeDataString(s);
	}
}

public class LocalUser {
	public bool authenticated;

	public void Authenticate(Action<bool> callback) {
		Debug.Log("Social: signed in");
		authenticated = true;
		callback(true);
	}
}

// Signs in and reports with success; keeps each report (leaderboard id, score).
public static class Social {
	public static LocalUser localUser = new LocalUser();
	public static List<KeyValuePair<string, long>> reportedScores = new List<KeyValuePair<string, long>>();
	public static int leaderboardShown;

	public static void ShowLeaderboardUI() {
		Debug.Log("Social: leaderboard shown");
		leaderboardShown++;
	}

	public static void ReportScore(long score, string board, Action<bool> callback) {
		Debug.Log("Social: score " + score + " reported to " + board);
		reportedScores.Add(new KeyValuePair<string, long>(board, score));
		callback(true);
	}
}
}
