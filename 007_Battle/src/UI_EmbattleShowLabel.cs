/*
 * Shows round counts as sprite digits, a localized limit text, and a fighting value split into
 * per-digit sprites.
 */
using UnityEngine;

public class UI_EmbattleShowLabel : MonoBehaviour
{
	public	UISprite	maxSum;
	public	UISprite	sum;
		
	public	UISprite[]	fighting;
	
	public	UILabel		limitLab;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public	void	SetLabelData(EmbattleLabelData labelData)
	{
		maxSum.spriteName = "SG_UI_Bfight_round_" + labelData.maxSum;
		
		sum.spriteName = "SG_UI_Bfight_round_" + labelData.sum;
		
		limitLab.text = Game.GetLanguageByKey(labelData.limitLab);

        JudgeSumLength(labelData.fighting);
	}
	
	private	void	JudgeSumLength(ulong sum)
	{
		// Digits are stored least significant first, for example 305 gives list {5,0,3} and i = 2.
		// Eight slots cover values up to eight digits.
		int[] list = new int[8];

		int num = 0;

		int i = 0;

		while (true)
		{
			num = (int)(sum % 10);
			
			sum /= 10;
			
			list[i] = num;
			
			if (sum == 0)
				break;
			
			i++;
		}
		
		ShowFight(i, list);
	}
	
	
	private	void	ShowFight(int sum, int[] s)
	{
		for (int i = 0; i < fighting.Length; i++)
		{
			// Shows indices 0 through sum, so fighting[0] holds the ones digit and every slot past
			// the last digit is hidden.
			if (i <= sum)
			{
				fighting[i].spriteName = "SG_UI_Bfight_round_" + s[i];
				
				fighting[i].gameObject.SetActive(true);
			}
			else
			{
				fighting[i].gameObject.SetActive(false);
			}
		}
	}
}
