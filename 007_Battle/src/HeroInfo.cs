/*
 * Fills one recruit-result card from a NGTRecruitHero message and the hero table: the name, job
 * and country icons, a centred row of stars and a name glow tinted by quality. ShowHeroInfo must
 * run first, because it stores the star count, status and Frag id that setObjActive and
 * SetHeroIcon read later. A non-zero status gives a fragment layout with a count suffix.
 * SetHeroIcon can then swap the stars for a debris icon that shakes once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroInfo : MonoBehaviour 
{
    public GameObject heroIcon;
	public UILabel name;  //名字
	public UISprite job;  //职业
	public UISprite gang;  //帮派
	public List<GameObject> stars;
	public UISprite bg; //背景
	public UISprite light;  //名字光效	
	private int starCount;
	private float STAR_GAP = 30;
	private int statu;
	/// <summary>
	/// Holds the hero's Frag value, not its hero id; SetHeroIcon passes it to the icon loader as a
	/// HeroDebrisIcon key.
	/// </summary>
	private int tid;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void ShowHeroInfo(SanGuo.Protocol.NGTRecruitHero info)
	{
		statu = info.status;
       SanGuo.DB.Hero h = SanGuo.DB.DBStore.instance.getHero((int)info.tid);
		starCount = h.StartStar;
        tid = h.Frag;
		name.text = "[b]" + Game.GetLanguageByKey(h.NameID);
		job.spriteName = CommonDefine.jobIcon(h.Job)[1];
		gang.spriteName = CommonDefine.heroCountryIcon(h.Country)[0];
		
		// Centres the stars on x = 0. With 3 stars, index 1 goes to 0 and RePosition spreads the
		// visible ones to -30, 0 and 30. With 4 stars, index 1 goes to -15, giving -45, -15, 15
		// and 45. Zero stars leaves the positions unchanged.
		if (starCount != 0)
		{
			if (starCount % 2 != 0)
			{
				Transform t = stars[starCount / 2 + 1 - 1].GetComponent<Transform>();
				t.localPosition = new Vector3(0, t.localPosition.y, t.localPosition.z);
				RePosition(starCount / 2 + 1 - 1);
			}
			else if (starCount % 2 == 0)
			{
				Transform t = stars[starCount / 2 - 1].GetComponent<Transform>();
				t.localPosition = new Vector3(-STAR_GAP / 2, t.localPosition.y, t.localPosition.z);   
				RePosition(starCount / 2 - 1);
			}
		}
		
		// Qualities 1 and 2 share the same colours; any other value keeps the light's current
		// tint.
		switch (h.Quality)
		{
			case 3 :
			{
				light.color = new Color(0.314f,0.937f,0.992f);
				PublicFunction.FindChildByNameInTager(light.gameObject,"light").GetComponent<UISprite>().color = new Color(0.039f,0.29f,0.537f);
				break;
			}
			case 2 :
			{
				light.color = new Color(1f,0.169f,0.953f);
				PublicFunction.FindChildByNameInTager(light.gameObject,"light").GetComponent<UISprite>().color = new Color(0.218f,0.067f,0.588f);
				break;
			}
			case 1 :
			{
				light.color = new Color(1f,0.169f,0.953f);
				PublicFunction.FindChildByNameInTager(light.gameObject,"light").GetComponent<UISprite>().color = new Color(0.218f,0.067f,0.588f);
				break;
			}
		}
		
		name.color = IconManager.IconTypeBack(h.ItemColor).hue;
		
		// Status 0 keeps the plain layout. Otherwise the name gains a localized suffix and "x"
		// plus the count, and the background becomes the fragment frame.
		if(info.status == 0 )
			return;

	        SanGuo.DB.Item item = SanGuo.DB.DBStore.instance.getItem(h.Frag);
	        name.text = "[b]" + Game.GetLanguageByKey(h.NameID) + Game.GetLanguageByKey("RecruitUI00000019") + "x" + info.count; 
			bg.spriteName = "SG_UI_BRECRUIT_SuiPBK";
			bg.SetRect(-85,-75,170,37);	
		
	}
	
	public void setObjActive(bool isActive)
	{
		
		// Stars follow starCount, not isActive. The second loop indexes up to 4, so the list needs
		// at least five entries.
		for (int i = 0; i < starCount; i++)
		{
			stars[i].SetActive(true);
		}
		for (int i = starCount; i < 5; i++)
		{
			stars[i].SetActive(false);
		}
		name.gameObject.SetActive(isActive);
		bg.gameObject.SetActive(isActive);
		light.gameObject.SetActive(isActive);
		// Job and country icons are toggled only in the plain layout, so they keep their state on
		// fragment cards.
		if (statu == 0)
		{
             job.gameObject.SetActive(isActive);
             gang.gameObject.SetActive(isActive);
		}
	}
	
	private void RePosition(int posId)
	{
		// Each star's x becomes anchorX - (posId - i) * STAR_GAP, and its y and z stay as they
		// were.
		for (int i = 0; i < stars.Count; i++)
		{
			stars[i].transform.localPosition = new Vector3(stars[posId].transform.localPosition.x - (posId - i)*STAR_GAP, stars[i].transform.localPosition.y, stars[i].transform.localPosition.z);
		}
	}
	
	public void SetHeroIcon()
	{
		foreach(GameObject star in stars)
		{
			star.SetActive(false);
		}
		heroIcon.SetActive(true);
		GameObject clone = null;
		// The first call creates the icon and parents it at unit scale. Later calls pass the
		// existing first child to the loader to refill it.
		if (heroIcon.transform.childCount == 0)
		{
            clone = Game.GetResourceManager().GetIconByKey(null, tid, IconType.HeroDebrisIcon, 6, IconSize.Fine);
			if (null != clone)
			{
				clone.transform.parent = heroIcon.transform;
		        clone.transform.localPosition = Vector3.zero;
		        clone.transform.localScale = Vector3.one;
			}
		}
		else
		{
            clone = Game.GetResourceManager().GetIconByKey(heroIcon.transform.GetChild(0).gameObject, tid, IconType.HeroDebrisIcon, 6, IconSize.Fine);
		}
		SetIconShake(heroIcon);
	}
	/// <summary>
	/// Shakes heroIcon about z by 50 for 0.3 s with no loop. iTween then calls OnFinishShake with
	/// heroIcon, which zeroes its rotation.
	/// </summary>
	private void SetIconShake(GameObject clone)
	{
		Hashtable ht = new Hashtable();
		ht.Add("amount", new Vector3(0f, 0f, 50f));
		ht.Add("time", 0.3f);
		ht.Add("delay", 0f);
		ht.Add("oncomplete", "OnFinishShake");
		ht.Add("oncompleteparams",heroIcon);
		ht.Add("looptype",iTween.LoopType.none);
		iTween.ShakeRotation(heroIcon,ht);
	}
	
	public void OnFinishShake(GameObject go)
	{
		go.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
	}

}
