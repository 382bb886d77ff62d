/*
 * Shows a hero's detailed stat list and label icons. The constructor fixes the display order of 21
 * properties. SetHeroDetailed adds a row from the item template for each listed property found in
 * the given dictionary and fills its name and formatted value. It then sets the tip text, shows
 * the panel and fills the heroLabel sprites from the hero's database labels. Clicking bg hides the
 * panel and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using DB = SanGuo.DB;
public class UI_HeroDetailed : MonoBehaviour
{

	public UILabel tips;
	public GameObject itemPar;
	public GameObject item;
    public GameObject bg;

    public UISprite[] heroLabel;
    public HeroSignWnd heroSignWnd;
	//排序的中间变量
	private List<CommonDefine.HeroProperty> heroPro;
	
	/// <summary>
	/// The list order is the row order on screen; a property missing from this list is never shown,
	/// even if it is in the dictionary.
	/// </summary>
	public UI_HeroDetailed() {
		List<CommonDefine.HeroProperty> heroPro = new List<CommonDefine.HeroProperty> ();
		heroPro.Add (CommonDefine.HeroProperty.HpBase);
		heroPro.Add (CommonDefine.HeroProperty.HP);
		heroPro.Add (CommonDefine.HeroProperty.PatkBase);
		heroPro.Add (CommonDefine.HeroProperty.Atk);
		heroPro.Add (CommonDefine.HeroProperty.PdefBase);
		heroPro.Add (CommonDefine.HeroProperty.DEF);
		heroPro.Add (CommonDefine.HeroProperty.MdefBase);
		heroPro.Add (CommonDefine.HeroProperty.MDEF);
		heroPro.Add (CommonDefine.HeroProperty.Hit);
		heroPro.Add (CommonDefine.HeroProperty.Duck);
		heroPro.Add (CommonDefine.HeroProperty.Crit);
		heroPro.Add (CommonDefine.HeroProperty.CounterCrit);
		heroPro.Add (CommonDefine.HeroProperty.CounterATK);
		heroPro.Add (CommonDefine.HeroProperty.Parry);
		heroPro.Add (CommonDefine.HeroProperty.CureAddition);
		heroPro.Add (CommonDefine.HeroProperty.Hemophagia);
		heroPro.Add (CommonDefine.HeroProperty.HurtAddition);
		heroPro.Add (CommonDefine.HeroProperty.CritHurtAddition);
		heroPro.Add (CommonDefine.HeroProperty.ReboundHurt);
		heroPro.Add (CommonDefine.HeroProperty.HurtAbatement);
		heroPro.Add (CommonDefine.HeroProperty.CritHurtAbatement);
		this.heroPro = heroPro;	
	}
	void  Start  ()
    {
        UIEventListener.Get(bg).onClick = MSGCloseHeroDetailed;
	}
	void  Update  (){
		
	}
	
	public void SetHeroDetailed(Dictionary<CommonDefine.HeroProperty, int> property, string tips, int tid){
	
		
		for(int i =0 ;i<heroPro.Count;i++){
			if(property.ContainsKey(heroPro[i])){
				GameObject mItem = Instantiate(item) as GameObject;
				UILabel name =PublicFunction.GetComponentByLocalPath<UILabel>(mItem,"Name") ;
				UILabel value = PublicFunction.GetComponentByLocalPath<UILabel>(mItem,"Value");
				name.text = Game.GetLanguageByKey( CommonDefine.PropertyType((int)heroPro[i]).name);
				// The value text is formatted per property id by PropertyValueText, not printed
				// raw.
				value.text = CommonDefine.PropertyValueText((int)(heroPro[i]),property[heroPro[i]]);
				mItem.transform.parent = itemPar.transform;
				mItem.transform.localScale = Vector3.one;
				// The offset uses the list index, not the number of rows shown, so a missing
				// property leaves a gap. For example, with HP absent, the Atk row (i = 3) still
				// sits at y = -99.
				mItem.transform.localPosition = Vector3.zero + new Vector3(0,-33*i,0);
				mItem.SetActive(true);
			}
		}
		// tips is a language key; its text is wrapped in a white colour tag.
		this.tips.text = string.Format("[ffffff]{0}[-]", Game.GetLanguageByKey(tips));
        this.gameObject.SetActive(true);

        DB.Hero dbHero = DB.DBStore.instance.getHero(tid);

        for (int i = 0; i < heroLabel.Length; i++)
        {
            // Sprites beyond the hero's label count are hidden, e.g. a hero with 2 labels and 4
            // sprites hides sprites 2 and 3.
            if (i < dbHero.Label.Count)
            {
                // A label whose Show is 0 hides its sprite. Otherwise the atlas and sprite name
                // are set only when the icon atlas resolves, and the sprite is shown either way.
                if (DB.DBStore.instance.getHeroLabel(dbHero.Label[i]).Show != 0)
                {
                    if (DB.DBStore.instance.getHeroLabel(dbHero.Label[i]) != null && Game.GetResourceManager().GetIconAtlasByKey(DB.DBStore.instance.getHeroLabel(dbHero.Label[i]).LabelIcon) != null)
                    {
                        heroLabel[i].atlas = Game.GetResourceManager().GetIconAtlasByKey(DB.DBStore.instance.getHeroLabel(dbHero.Label[i]).LabelIcon);
                        heroLabel[i].spriteName = DB.DBStore.instance.getHeroLabel(dbHero.Label[i]).LabelIcon;
                    }

                    heroLabel[i].gameObject.SetActive(true);
                }
                else
                {
                    heroLabel[i].gameObject.SetActive(false);
                }
            }
            else
            {
                heroLabel[i].gameObject.SetActive(false);
            }
            
        }
	}

    /// <summary>
    /// Hides this panel and asks the UI manager to close the detailed window.
    /// </summary>
    private void MSGCloseHeroDetailed(GameObject go)
    {
        this.gameObject.SetActive(false);
        Game.GetUIManager().CloseWnd(HeroDetailedWnd.NAME, false);
    }
}
