/*
 * Runs a three-reel slot machine that pays out through the BasketBallManager found on the
 * "Manager" object. Every 0.1 s the reels not yet stopped show random symbols. SetSlot stops them
 * one at a time, left to right, and SlotPhase counts how many have stopped. SetTwoSlots queues the
 * first two stops 0.3 s apart through the two timers in Update. When the third reel stops, a
 * triple match pays out and StopSlotTimer later calls ResetSlot.
 */
using UnityEngine;

public class Slot : MonoBehaviour {
	BasketBallManager bbm;
	public bool StopSlotChange;
	public bool StopFirstTwoFlag;
	public float StopSlotTimer;
	float SlotTimerDefault = 0.3f;
	public int[] SlotContent;
	public int[] SlotContent2;
	public int[] SlotContent3;
	float ChangeSlotTimer = 0.1f;
	/// <summary>
	/// Symbol index per reel, used directly as an index into SlotTex when Update redraws the reels
	/// each frame.
	/// </summary>
	int[] SlotNum;
	public GameObject[] SlotBox;
	public Texture[] SlotTex;
	public GameObject[] SlotFlash;
	public GameObject Panel;
	public GameObject[] Animations;
	public GameObject SlotStopSound;
	
	public GameObject[] SlotBack;
	
	float SlotTimer1;
	float SlotTimer2;
	public bool isSlotReady;
	float SlotFlashTimer;
	public int SlotPhase; 
	// Use this for initialization
	void Start () {
		bbm = GameObject.Find("Manager").GetComponent<BasketBallManager>();
		
		SlotNum = new int[3];
		SlotNum[0] = 1;
		SlotNum[1] = 1;
		SlotNum[2] = 1;
	}
	
	public void SetTwoSlots()
	{
		SlotTimer1 = SlotTimerDefault;
	}
	
	// Update is called once per frame
	void Update () {
		if(SlotFlashTimer>0)
		{
			SlotFlashTimer -= Time.deltaTime;
			if(SlotFlashTimer <=0)
			{
				SlotFlashTimer = 0;
				for(int i=0;i<SlotFlash.Length;i++)
				{
					NGUITools.SetActive(SlotFlash[i],false);
				}
			}
		}
		// Each timer stops its reel only while the phase is still the expected one, so a reel
		// already stopped by another call is not followed by an extra stop.
		if(SlotTimer1>0)
		{
			SlotTimer1 -= Time.deltaTime;
			if(SlotTimer1 <=0 && SlotPhase ==0)
			{
				SetSlot();
				SlotTimer2 = SlotTimerDefault;
			}
		}
		
		if(SlotTimer2>0)
		{
			SlotTimer2 -= Time.deltaTime;
			if(SlotTimer2 <=0 && SlotPhase ==1)
			{
				SetSlot();
				isSlotReady = true;
			}
		}
		ChangeSlotCheck();
		if(StopSlotTimer>0)
		{
			StopSlotTimer -= Time.deltaTime;
			if(StopSlotTimer <=0)
			{
				Debug.Log("Reseting");
				ResetSlot();
			}
		}
		SlotBox[0].renderer.material.mainTexture = SlotTex[SlotNum[0]];
		SlotBox[1].renderer.material.mainTexture = SlotTex[SlotNum[1]];
		SlotBox[2].renderer.material.mainTexture = SlotTex[SlotNum[2]];
		
		
	}
	
	void ChangeSlotCheck()
	{
		if(ChangeSlotTimer>0)
		{
			ChangeSlotTimer -= Time.deltaTime;
			if(ChangeSlotTimer <=0)
			{
				ChangeSlotTimer = 0.1f;
				ChangeSlot();
			}
		}
	}
	
	public void SetAllSlot()
	{
		// Each call stops one more reel until all three are stopped, so three calls stop all reels
		// regardless of the current phase.
		SetSlot();
		SetSlot();
		SetSlot();
	}
	
	public void SetSlot()
	{
		// Once all three reels are stopped, further calls return here without changing anything.
		if(SlotPhase>=3) return;
		SlotPhase++;
		
		if(SlotPhase ==1)
		{
			SlotBack[0].SetActive(true);
			NGUITools.SetActive(SlotFlash[0],true);
			SlotFlashTimer = 0.2f;
			SlotNum[0] = GetSlotNum();
		}else if(SlotPhase ==2)
		{
			SlotBack[1].SetActive(true);
			NGUITools.SetActive(SlotFlash[1],true);
			SlotFlashTimer = 0.2f;
			SlotNum[1] = GetSlotNumByID(SlotNum[0]);
		}else if(SlotPhase ==3)
		{
			SlotBack[2].SetActive(true);
			NGUITools.SetActive(SlotFlash[2],true);
			SlotFlashTimer = 0.2f;
			SlotNum[2] = GetSlotNumByID(SlotNum[1]);
		}
		// The result is the shared symbol only on a triple match; otherwise it is 0, which pays
		// nothing.
		if(SlotPhase>=3)
		{
			int result = 0;
			if(SlotNum[0] == SlotNum[1] && SlotNum[1] == SlotNum[2])
			{
				result = SlotNum[0];
			}
			Debug.Log("SlotSet"+result);
			ActivateSlotResult(result);
			
			// Fever time shortens the pause before the reels reset from 1.5 s to 0.5 s.
			if(bbm.isFeverTime)
			{
				StopSlotTimer = 0.5f;
			}else
			{
				StopSlotTimer = 1.5f;
			}
		}	
	}
	
	public void ResetSlot()
	{
		Debug.Log("ResetSlot");
		SlotBack[0].SetActive(false);
		SlotBack[1].SetActive(false);
		SlotBack[2].SetActive(false);
		
		SlotPhase=0;
		isSlotReady = true;
	}
	
	
	
	/// <summary>
	/// Fallback payout of 2 points; its animation is instantiated on its own rather than added
	/// under Panel.
	/// </summary>
	public void UseDefaultAnimation()
	{
		bbm.AddScore(2);
		
		Instantiate(Animations[7]);
	}
	/// <summary>
	/// Symbols 1 to 7 each map to a prize and to Animations[0] to [6]; 0 and any other value award
	/// nothing.
	/// </summary>
	public void ActivateSlotResult(int num)
	{
		if(num==1)
		{
			bbm.AddLife(1);
			NGUITools.AddChild(Panel,Animations[0]);
		}else if(num ==2)
		{
			bbm.AddScore(30);
			NGUITools.AddChild(Panel,Animations[1]);
		}else if(num ==3)
		{
			bbm.AddScore(50);
			NGUITools.AddChild(Panel,Animations[2]);
		}else if(num ==4)
		{
			bbm.AddScore(10);
			NGUITools.AddChild(Panel,Animations[3]);
		}else if(num ==5)
		{
			NGUITools.AddChild(Panel,Animations[4]);
			bbm.StartFeverTime();
		}else if(num ==6)
		{
			bbm.AddScore(100);
			NGUITools.AddChild(Panel,Animations[5]);
		}else if(num ==7)
		{
			bbm.AddScore(1000);
			NGUITools.AddChild(Panel,Animations[6]);
		}
	}
	
	/// <summary>
	/// Weighted pick for the first reel. rand is drawn from 0 up to the total weight, but the
	/// running sum starts at index 1, so index 0 gets whatever rand lies above the other weights.
	/// Example: weights {5,10,10} give a total of 25; rand 0 to 9 returns 1, 10 to 19 returns 2,
	/// and 20 to 24 returns 0.
	/// </summary>
	int GetSlotNum()
	{
		int max=0;
		for(int i=0;i<SlotContent.Length;i++)
		{
			max += SlotContent[i];
		}
		
		int rand = Random.Range(0,max);
		max = 0;
		int firstslot=0;
		for(int i=1;i<SlotContent.Length;i++)
		{
			if(bbm.isFeverTime)
			{
				max+=SlotContent[i];
				if(rand<max&&0<SlotContent[i])
				{
					Debug.Log("1Slot rand ="+rand +" chance ="+max);
					firstslot = i;
					break;
				}
			}else
			{
				max+=SlotContent[i];
				
				if(rand<max&&0<SlotContent[i])
				{
					Debug.Log("1Slot rand ="+rand +" chance ="+max);
					firstslot = i;
					break;
				}
			}
		}
		return firstslot;
	}
	
	/// <summary>
	/// Repeats the previous reel's symbol when its percentage rate is at least rand (0 to 99),
	/// taken from SlotContent2 for the second reel and SlotContent3 for the third. Rate 30 matches
	/// 31 times in 100, and fever time's rate of 100 always matches. Otherwise a different symbol
	/// is chosen.
	/// </summary>
	int GetSlotNumByID(int id)
	{
		int rate = 0;
		if(SlotPhase==2)
		{	
			rate = SlotContent2[id];
		}else if(SlotPhase==3)
		{
			if(bbm.isFeverTime)
			{
				rate =100;
			}else{
				rate = SlotContent3[id];
			}
		}
		
		int rand = Random.Range(0,100);
		
		Debug.Log("Slot Rate ="+rate +" rand ="+rand);
		
		if(rate>=rand)
		{
			return id;
		}else 
		{
			return GetRandomSlotByElseID(id);
		}
	}
	
	void ChangeSlot()
	{
		if(SlotPhase<1)
		{
			SlotNum[0] = GetRandomSlotNum();
		}
		
		if(SlotPhase<2)
		{
			SlotNum[1] = GetRandomSlotNum();
		}
		
		if(SlotPhase<3)
		{
			SlotNum[2] = GetRandomSlotNum();
		}
	}
	
	int GetRandomSlotNum()
	{
		return Random.Range(0,SlotContent.Length);
	}
	/// <summary>
	/// Redraws until the symbol differs from id, so a failed repeat roll always shows a mismatch.
	/// </summary>
	int GetRandomSlotByElseID(int id)
	{
		int rand = 0;
		do{
			rand = Random.Range(0,SlotContent.Length);
		}while(rand == id);
		return rand;
	}
		
	void OnGUI()
	{
	}
}
