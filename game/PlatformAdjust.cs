using UnityEngine;

public class PlatformAdjust : MonoBehaviour {

	public GameObject RankingBtn;
	public GameObject HowToBtn;
	// Use this for initialization
	void Start () 
	{
		Debug.Log("Activate Android Adjust");
		// Runs whenever this component starts. It removes the ranking button and moves the how-to
		// button to x = 0.
		Destroy(RankingBtn);
		HowToBtn.transform.localPosition = new Vector3(0,HowToBtn.transform.localPosition.y,HowToBtn.transform.localPosition.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

}
