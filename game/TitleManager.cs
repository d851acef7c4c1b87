/*
 * Drives the title screen. It restores the sound preference, shows the TapJoy ads on the first
 * frame, and handles the ranking, how-to-play, sound and start buttons. Sound state is kept in
 * isSoundOff (1 means off) and mirrored in PlayerPrefs, the button sound volumes and the toggle
 * sprite.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour {

	public int isSoundOff;
	public GameObject SoundBG;
	UISlicedSprite soundBG;
	bool isHowToPlay;
	public GameObject HowToPlayPanel;
	public GameObject ButtonPanel;
	
	public GameObject TapJoy;
	public GameObject[] SoundMessage;
	public GameObject GameCenter;
	// Use this for initialization
	void Start () {
		soundBG = SoundBG.GetComponent<UISlicedSprite>();
		// A missing key reads as 0, so sound starts on by default.
		isSoundOff = PlayerPrefs.GetInt("Sound");
		SetSoundSprite(isSoundOff);
		if(isSoundOff==1)
		{
			for(int i=0;i<SoundMessage.Length;i++)
			{
				SoundMessage[i].GetComponent<UIButtonSound>().volume =0;
			}
			
		}
	}
	bool isTapJoyUsed;
	public void UseTapJoy()
	{
		TapJoy.SendMessage("Banner");
		TapJoy.SendMessage("FullScreen");
	}
	
	
	/// <summary>
	/// The flag makes the ad request run only once, on the first frame.
	/// </summary>
	void Update () {
		if(!isTapJoyUsed)
		{
			isTapJoyUsed = true;
			UseTapJoy();
		}
	}
	
	public void Ranking()
	{
		Debug.Log("Ranking");
		GameCenter.SendMessage("ShowLeaderBoard");
	}
	
	public void HowToPlay()
	{
		Debug.Log("HowTo");
		if(isHowToPlay)
		{
			isHowToPlay = false;
			NGUITools.SetActive(HowToPlayPanel, false);
		}else
		{
			isHowToPlay = true;
			NGUITools.SetActive(HowToPlayPanel, true);
		}
	}
	
	public void StartGame()
	{
		Debug.Log("StartGame");
		Destroy(ButtonPanel);
		Application.LoadLevel("Main");
	}
	
	/// <summary>
	/// Flips the sound state, saves it, and sets every button sound's volume to 0 or 1 to match.
	/// </summary>
	public void Sound()
	{
		if(isSoundOff==0)
		{
			Debug.Log("Sound Off");
			isSoundOff = 1;
			PlayerPrefs.SetInt("Sound", 1 );
			for(int i=0;i<SoundMessage.Length;i++)
			{
				SoundMessage[i].GetComponent<UIButtonSound>().volume =0;
			}
		}else
		{
			Debug.Log("Sound On");
			isSoundOff = 0;
			PlayerPrefs.SetInt("Sound", 0 );
			for(int i=0;i<SoundMessage.Length;i++)
			{
				SoundMessage[i].GetComponent<UIButtonSound>().volume =1;
			}
		}
		SetSoundSprite(isSoundOff);
	}
	public void SetSoundSprite(int id)
	{
		if(id == 0)
		{
			soundBG.spriteName = "menu_on";
		}else
		{
			soundBG.spriteName = "menu_off";
		}
	}
	
	void OnGUI()
	{
		
	}
}
