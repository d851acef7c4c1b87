using UnityEngine;


public class GameCenterManager : MonoBehaviour {
	public GameCenterManager() {}
	// Use this for initialization
	void Start () {
		// ログイン
		Social.localUser.Authenticate(ProcessAuthentication);
	}
	
	static System.Action<bool> authCallback;
	void ProcessAuthentication (bool success) {
		if (success) {
			Debug.Log ("GC Auth Complete");
		} else {
			Debug.Log ("GC Auth Failed");
		}
	}
	// Update is called once per frame
	void Update () {
	}
	//GameCenter ランキング画面表示
	public void ShowLeaderBoard()
	{
		//ランキング一覧を画面へ表示
		Social.ShowLeaderboardUI();
	}


	public void ReportScore (int scr)
	{
		// Leaderboard ID sent with every report; it has to match the leaderboard set up on the
		// service or the report fails.
		string lid = "basketballfever";

		// The callback runs later and only logs the outcome; a failed report is not retried.
		Social.ReportScore(scr, lid, (bool success) => {
			                // ランキングの更新が成功した時の処理
			Debug.Log(success ? "Report Score Success" : "Report Score Failed");
		});	
	}
}
