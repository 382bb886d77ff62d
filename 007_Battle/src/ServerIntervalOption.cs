/*
 * One tab of the server interval list: InitInterval labels a block of ten server numbers and
 * records its upper bound in endNum. ChangeState swaps the background between selected and
 * unselected.
 */
using UnityEngine;

public class ServerIntervalOption : MonoBehaviour
{
	public UISprite backgroud;
	public UILabel intervalNum;
	public int endNum;

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	/// <summary>
	/// index is 1-based. With 25 servers, index 3 gives "021-025" with endNum 25, and index 2 gives
	/// "011-020" with endNum 20.
	/// </summary>
	public void InitInterval(int serverCount, int index)
	{
		if (index * 10 > serverCount)
		{
			intervalNum.text = "[b]" + ZeroAdd(index * 10 - 9) + "-" + ZeroAdd(serverCount);
			endNum = serverCount;
		}
		else
		{
			intervalNum.text = "[b]" + ZeroAdd(index * 10 - 9) + "-" + ZeroAdd(index * 10);
			endNum = index * 10;
		}
	}

	public void ChangeState(bool isSelect)
	{
		if (isSelect)
		{
			backgroud.spriteName = "SG_UI_AServer_bar1";
		}
		else
		{
			backgroud.spriteName = "SG_UI_AServer_bar";
		}
	}

	/// <summary>
	/// Left-pads to three digits, so 5 becomes "005" and 42 becomes "042"; 100 and above are
	/// returned unpadded.
	/// </summary>
	string ZeroAdd(int num)
	{
		string returnStr = string.Empty;
		int serNum = num / 10;
		int serNum2 = num / 100;
		int digit = 1;
		if (serNum > 0)
		{
			digit++;
		}
		if (serNum2 > 0)
		{
			digit++;
		}

		switch(digit)
		{
		case 1:
			returnStr = "00" + num.ToString();
			break;
		case 2:
			returnStr = "0" + num.ToString();
			break;
		case 3:
			returnStr = num.ToString();
			break;
		default:
			break;
		}

		return returnStr;
	}
}
