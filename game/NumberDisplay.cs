using UnityEngine;

public class NumberDisplay : MonoBehaviour {

	public GameObject[] Number;
	public GameObject Dot;
	public GameObject Dot2;

	private int Num;

	public int NumberCount;

	public string specialname;
	public string texturename;

	public bool isAdjustPosition;
	public float DefaultPosition;
	public float AdjustRate;

	bool isSpecial;
	// Use this for initialization
	void Start () {
	
	}

	public void SetNumber(int num)
	{
		Num = num;
	}

	public void SetSpecial()
	{
		isSpecial = true;
	}

	// Update is called once per frame
	void Update () 
	{
		// The special sprite lasts one frame only, because the next Update redraws slot 0 as a
		// digit.
		if (isSpecial)
		{
			UISprite s;
			s = Number[0].GetComponentInChildren<UISprite>();
			s.spriteName = specialname;
			isSpecial = false; return;
		}
		{
			// Splits Num into NumberCount digits every frame. Example: NumberCount 4 and Num 305
			// give 0,3,0,5. The leading 0 is hidden and significantDigits becomes 3. Num should
			// fit in NumberCount digits and not be negative.
			int rest, keta = NumberCount;
			int[] num = new int[keta];
			rest = Num;
			bool foundNonZero = false;
			int significantDigits = 0;
			for (int i=0; i<keta; i++)
			{
				if (0 < i)
				{
					rest -= num[i-1] * (int)Mathf.Pow(10, keta-i);			
				}	
			
				if (keta - 1 == i)
				{
					num[i] = rest;
				}					
				else num[i] = rest/(int)Mathf.Pow(10, keta-i-1);
				
				
				if (0 < num[i] && !foundNonZero)
				{
					foundNonZero = true;
					significantDigits = keta - i;
				}
				UISprite s;
				s = Number[i].GetComponentInChildren<UISprite>();
				// Only zeros before the first nonzero digit are hidden, and the last slot always
				// shows, so 0 appears as "0".
				if(!foundNonZero&&keta-1!=i)
				{
					s.alpha = 0;
					s.spriteName = texturename + 0;
				}
				else {
					s.alpha = 1; 
					s.spriteName = texturename + num[i];
				}
			}
			// 小数点もやるなら
			if (null!=Dot)
			{
				UISprite s;
				s = Dot2.GetComponentInChildren<UISprite>();
				// This mark appears above 999 and Dot appears above 999999.
				if (significantDigits>3) s.alpha = 1;
				else s.alpha = 0;
				s = Dot.GetComponentInChildren<UISprite>();
				if (significantDigits>6) s.alpha = 1;
				else s.alpha = 0;
	
				if (isAdjustPosition)
				{
					// Shifts the display by AdjustRate per significant digit, e.g. 3 digits gives
					// DefaultPosition + 3 * AdjustRate.
					this.transform.localPosition = new Vector3(DefaultPosition + AdjustRate * significantDigits,
					                                           this.transform.localPosition.y,
					                                           this.transform.localPosition.z);
				}
			}
		}
	}
}
