/*
 * Wraps a UI_HeroSkill in a popup: each Show method fills the skill widget before activating the
 * popup, and clicking bg deactivates it again.
 */
using UnityEngine;

public class UI_HeroSkillDetailed : MonoBehaviour {

	public UI_HeroSkill skill;
	
	public GameObject bg;

	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(bg).onClick = MSGClose;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	public void ShowSkillDetailed(int tid)
	{
		skill.SetHeroSkillInfo(tid);

		this.gameObject.SetActive(true);
	}

	public void ShowSkillGiftProp(int id,int gride)
	{
		skill.SetHeroGiftProp(id, gride);
		
		this.gameObject.SetActive(true);
	}
	
	void MSGClose(GameObject go)
	{
		this.gameObject.SetActive(false);
	}
}
