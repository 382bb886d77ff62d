/*
 * Fills one enemy hero slot in the trial view with an icon, a level, a health bar and an optional
 * highlight sprite.
 */
using UnityEngine;

public class UI_TrailEnemyHeroItem : MonoBehaviour {

	public Transform iconPar;
	public UISlider hp;
	public UISprite mainSp;
	GameObject heroMolde;

	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// The parameters hp and mainSp shadow the fields of the same names, so the fields are reached
	/// through this.
	/// </summary>
	public void SetHeroItem(int heroTid, int level, float hp, bool mainSp)
	{
		this.gameObject.SetActive(true);
		// The previous icon is passed back in. The result is then reparented under iconPar with
		// zero position and unit scale.
		heroMolde = Game.GetResourceManager().GetIconByKey(heroMolde,heroTid, IconType.HeroIcon, 10, IconSize.Thick);
		heroMolde.transform.parent = this.iconPar.transform;
		heroMolde.transform.localPosition = Vector3.zero;
		heroMolde.transform.localScale = Vector3.one;
		if(mainSp)
		{
			this.mainSp.color = heroMolde.GetComponent<UIIconManager>().IconFrame.color;
			this.mainSp.gameObject.SetActive(true);
		}
		else
		{
			this.mainSp.gameObject.SetActive(false);
		}
		heroMolde.GetComponent<UIIconManager>().SetItemIconLv(level.ToString());
		this.hp.value = hp;
		// A health of 0 or less hides the bar entirely instead of showing it empty.
		this.hp.alpha = hp>0?1:0;
	}

	public void CloseHeroItem()
	{
		this.gameObject.SetActive(false);
	}
}
