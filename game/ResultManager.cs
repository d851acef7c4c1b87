/*
 * Shows the finished game's numbers on the result screen, keeps the saved high score current,
 * applies the saved mute setting to button sounds and starts ads through a scene object. Every
 * value comes from PlayerPrefs and reaches its display by a SendMessage call to SetNumber. The
 * score goes to the leaderboard object once, on the first frame, and buttons call the
 * scene-loading and sharing methods.
 */
using UnityEngine;

public class ResultManager : MonoBehaviour {

	public GameObject YourScore;
	public GameObject HighScore;
	public GameObject TotalShoots;
	public GameObject Baskets;
	public GameObject Fever;
	public GameObject NewRecord;
	public GameObject TapJoy;

	public bool isSoundOn;
	public GameObject[] SoundMessage;
	public GameObject GameCenter;
	bool isGCUsed = false;

	
	// Use this for initialization
	void Start () 
	{
		YourScore.SendMessage("SetNumber", PlayerPrefs.GetInt("MyScore"));
		// Highscore more than before
		if (PlayerPrefs.GetInt("MyScore") > PlayerPrefs.GetInt("HighScore"))
		{
			// This is written before HighScore is displayed below, so a new record shows the new
			// value rather than the old one.
			PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("MyScore"));
			// Nguiの機能でアクティブのみ切り替える
			NGUITools.SetActive (NewRecord, true);
		}

		HighScore.SendMessage("SetNumber", PlayerPrefs.GetInt("HighScore"));
		TotalShoots.SendMessage("SetNumber", PlayerPrefs.GetInt("TotalShoots"));
		Baskets.SendMessage("SetNumber", PlayerPrefs.GetInt("Baskets"));
		Fever.SendMessage("SetNumber", PlayerPrefs.GetInt("Fever"));

		// Sound setting
		if (0 == PlayerPrefs.GetInt("Sound")) // if sound is on
		{
			isSoundOn = true;
		}

		else
		{
			// Mute sound
			for (int i=0; i<SoundMessage.Length; i++)
			{
				// Any Sound value other than 0 silences every listed button, and each entry needs
				// a UIButtonSound component.
				SoundMessage[i].GetComponent<UIButtonSound>().volume = 0;
			}
		}
		// Find replaces the inspector value and returns null if no object has this exact name.
		TapJoy = GameObject.Find("TapjoyPlugin");
		TapJoy.SendMessage("Banner");
		TapJoy.SendMessage("FullScreen");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The flag limits the leaderboard report to one per load of this scene.
		if (!isGCUsed)
		{
			isGCUsed = true;
			// スコアのランキング登録
			GameCenter.SendMessage("ReportScore", PlayerPrefs.GetInt ("MyScore"));
		}
	}

	public void Retry()
	{
		Application.LoadLevel("Main");
	}

	public void Menu()
	{
		Application.LoadLevel("Title");
	}
	
	// Tweet the result
	public void Twitter()
	{
		Debug.Log("Twitter");
		var tweet = "Ijust got " + PlayerPrefs.GetInt("MyScore") + "points in BasketBall Fever!!! Beat that! http://gamestudio.example/basket/index.html";
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			tweet = "バスケットボール☆フィーバーで" + PlayerPrefs.GetInt("MyScore") + "ポイント獲得！！！シュートを決めてスロットを止めろ！ http://gamestudio.example/basket/jp/index.html";
		}
		// Escaping keeps spaces, symbols and Japanese characters intact inside the query string.
		Application.OpenURL("https://twitter.com/intent/tweet?source=webclient&text=" + WWW.EscapeURL(tweet));
	}
	public void Line()
	{
		Debug.Log("Line");
		var text = "Ijust got " + PlayerPrefs.GetInt("MyScore") + "points in BasketBall Fever!!! Beat that! http://gamestudio.example/basket/index.html";
		if(Application.systemLanguage == SystemLanguage.Japanese)
		{
			text = "バスケットボール☆フィーバーで" + PlayerPrefs.GetInt("MyScore") + "ポイント獲得！！！シュートを決めてスロットを止めろ！ http://gamestudio.example/basket/jp/index.html";
		}
		Application.OpenURL("http://line.naver.jp/R/msg/text/?"+WWW.EscapeURL(text));
	}

	void OnGUI () {

	}
}
