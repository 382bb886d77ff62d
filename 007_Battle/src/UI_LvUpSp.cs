/*
 * One feature card on the level-up screen. SetLvUpSpData fills the icon, title and condition text.
 * For an unlocked feature, it queues a chain that starts when the card's slide tween ends: a
 * shake, then a growing, fading flash while the icon turns from black to white, then eff is
 * swapped for eff1.
 */
using System.Collections;
using UnityEngine;

public class UI_LvUpSp : MonoBehaviour 
{
	public UISprite icon;
	public UILabel name;
	public UISprite lockSp;
	public UILabel condition;

	public UISprite eff;
	public UISprite eff1;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void SetLvUpSpData(string title, string icon, int tips)
	{
		// An icon key with no atlas leaves the card as it was.
		if(Game.GetResourceManager().GetIconAtlasByKey(icon) == null)
			return;

		this.icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(icon);
		this.icon.spriteName = icon;
		this.icon.color = Color.black;
		name.text = Game.GetLanguageByKey(title);

		// tips 0 means unlocked; any other value is shown in the locked condition text.
		if(tips == 0)
		{
			lockSp.gameObject.SetActive(false);
			condition.text = Game.GetLanguageByKey("LVUPUI1000001");

			GetComponent<TweenPosition>().AddOnFinished(ShowEff);
		}
		else
		{
			lockSp.gameObject.SetActive(true);
			condition.text = Game.GetLanguageByKeyValue("LVUPUI1000002", tips);
		}
	}

	void ShowEff()
	{
		Hashtable args = new Hashtable();
		// Shakes 10 units along local x for 0.8 s after a 0.2 s delay, then calls OnFinishShake
		// with this object.
		args.Add("amount",new Vector3( 10f, 0f, 0f) );
		args.Add("time", 0.8f);
		args.Add("delay", 0.2f);
		args.Add("isLocal",true);
		args.Add("oncomplete", "OnFinishShake");
		args.Add("oncompletetarget",gameObject);
		args.Add("oncompleteparams",gameObject);
		args.Add("looptype", iTween.LoopType.none);

		iTween.ShakePosition(gameObject,args);
		icon.color = Color.black;
	}

	void OnFinishShake(GameObject go)
	{
		eff.gameObject.SetActive(true);
		eff.transform.localPosition = Vector3.zero;
		eff.transform.localScale = Vector3.zero;
		
		Hashtable args2 = new Hashtable();
		// eff grows from zero to twice its size in 0.2 s, and OnLightEnd then swaps it for eff1.
		args2.Add("scale",Vector3.one * 2);
		args2.Add("time", 0.2f);
		args2.Add("islocal", true);
		args2.Add("oncomplete", "OnLightEnd");
		args2.Add("oncompletetarget",gameObject);
		args2.Add("oncompleteparams",eff.gameObject);
		args2.Add("looptype", iTween.LoopType.none);
		
		iTween.ScaleTo(eff.gameObject, args2);
		
		Hashtable args3 = new Hashtable();
		args3.Add("amount",0.5f);
		args3.Add("time",0.2f);
		args3.Add("looptype", iTween.LoopType.none);
		
		iTween.FadeTo(eff.gameObject, args3);

		Invoke("ShowPointIcon", 0.1f);
	}

	void ShowPointIcon()
	{
		icon.color = Color.white;
	}

	void OnLightEnd()
	{
		eff1.gameObject.SetActive(true);
		eff.gameObject.SetActive(false);
	}
}
