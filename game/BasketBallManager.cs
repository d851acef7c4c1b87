using UnityEngine;

/// <summary>
/// Manager of the Main screen: the round's score, the lives and fever time, which the bonus slot
/// pays into. The score is kept as PlayerPrefs "MyScore" too, which the result screen shows.
/// </summary>
public class BasketBallManager : MonoBehaviour {
	public int Score;
	public int Life;
	public bool isFeverTime;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("MyScore", Score);
	}

	public void AddScore(int score)
	{
		Score += score;
		PlayerPrefs.SetInt("MyScore", Score);
	}

	public void AddLife(int life)
	{
		Life += life;
	}

	public void StartFeverTime()
	{
		isFeverTime = true;
	}
}
