/*
 * Shows a popup that describes a hero job. SetJobTips maps the job value to a pair of localized
 * keys plus the job icon, then activates the popup, and clicking bg hides it.
 */
using UnityEngine;

using SanGuo.DB;

public class UI_HeroJobTips : MonoBehaviour {
		
	public UILabel name;
	public UILabel tips;
	public UISprite job;
	
	public  GameObject bg;
	// Use this for initialization
	void Start ()
    {

		UIEventListener.Get(bg).onClick = MSGCloseJobTips;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// For Protagonist, or any value with no case, nothing is set and the popup is not activated.
	/// Every other case fills name and tips from its own key pair and the sprite from the first
	/// entry of CommonDefine.jobIcon, then shows the popup.
	/// </summary>
	public void SetJobTips(int value)
	{
		switch((CommonDefine.HeroJob)value)
		{
		case CommonDefine.HeroJob.Protagonist:break;
		case CommonDefine.HeroJob.Assist:
		{
			name.text = Game.GetLanguageByKey("HeroUI000041");

			tips.text = Game.GetLanguageByKey("HeroUI000042");
			
			job.spriteName = CommonDefine.jobIcon(value)[0];
			gameObject.SetActive(true);
		} break;
		case CommonDefine.HeroJob.Atk:
		{
			name.text = Game.GetLanguageByKey("HeroUI000035");
			
			tips.text = Game.GetLanguageByKey("HeroUI000036");
			
			job.spriteName = CommonDefine.jobIcon(value)[0];
			gameObject.SetActive(true);
		}break;
		case CommonDefine.HeroJob.Defense:
		{
			name.text = Game.GetLanguageByKey("HeroUI000037");
			
			tips.text = Game.GetLanguageByKey("HeroUI000038");
			
			job.spriteName = CommonDefine.jobIcon(value)[0];

			gameObject.SetActive(true);
		}break;
		case CommonDefine.HeroJob.MAtk:
		{
			name.text = Game.GetLanguageByKey("HeroUI000043");

			tips.text = Game.GetLanguageByKey("HeroUI000044");
			
			job.spriteName = CommonDefine.jobIcon(value)[0];
			
			gameObject.SetActive(true);
		}break;
		case CommonDefine.HeroJob.Snipe:
		{
			name.text = Game.GetLanguageByKey("HeroUI000039");

			tips.text = Game.GetLanguageByKey("HeroUI000040");
			
			job.spriteName = CommonDefine.jobIcon(value)[0];

			gameObject.SetActive(true);
		}break;
		}
	}
	
	
	void MSGCloseJobTips(GameObject go)
	{
		this.gameObject.SetActive(false);
	}
}
