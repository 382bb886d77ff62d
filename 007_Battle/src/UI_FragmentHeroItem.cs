/*
 * Fills one hero-fragment entry from a bag item: it places a hero icon with its job and no
 * collider under Heroicon, shows the held count against the combine count as text and slider fill,
 * and picks the slider sprite by whether enough fragments are held, then shows the entry.
 */
using UnityEngine;
using bag=PlayerBagProxy;
using store=SanGuo.DB.DBStore;
using pro=PlayerProxy;
using DB=SanGuo.DB;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class UI_FragmentHeroItem : MonoBehaviour
{
	
	public Transform Heroicon;
	public UILabel sum;
	public UISlider sumSlider;
	public UISprite sliderSp;
	public UISprite ifUpgrade;
	public UISprite nameSp;
	public UILabel nameLabel;
	
	[HideInInspector]
	public bool heroIcon;
	[HideInInspector]
	public bag.HeroPackItem mData;
	[HideInInspector]
	public HeroBaseInfo hData;
	[HideInInspector]
	public int uid;
	
	
	
	void  Start  (){
		
	}
	void  Update  (){
		
	}
	
	public void SerFragmentHeroData(bag.HeroPackItem info){
		
		mData = info;
		
		GameObject icon = Game.GetResourceManager().GetIconByKey(null, info.clientInfo.HeroID, IconType.HeroIcon, 10,IconSize.Thick);
		
		icon.transform.parent = Heroicon.transform;
		icon.transform.localScale = Vector3.one;
		icon.transform.localPosition = Vector3.zero;
		icon.GetComponent<UIIconManager>().SetIconJob(info.clientInfo.Job);
		icon.GetComponent<BoxCollider>().enabled = false;
		
		// The "_M" sprite is picked once the held count reaches CombineCount, e.g. 50/50 or 60/50,
		// while 49/50 keeps the plain sprite.
		if(info.itemInfo.CombineCount <= info.serverInfo.count){
			sliderSp.spriteName = "SG_UI_BGeneral_SP_M";
		}else{
			sliderSp.spriteName = "SG_UI_BGeneral_SP";
		}
		
		sum.text = string.Format("[b]{0}/{1}[-]", info.serverInfo.count, info.itemInfo.CombineCount);
		// The float cast keeps the ratio fractional, e.g. 30 held of 50 gives 0.6 instead of the
		// integer result 0.
		sumSlider.value = ((float)info.serverInfo.count)/info.itemInfo.CombineCount;
		
		this.gameObject.SetActive(true);
		
	}
	
}
