/*
 * Shows the detailed card for one hero in the hero handbook. OnOpen parses a hero ID from
 * transData. If HeroProxy already holds that hero, the card gets the hero's full properties and
 * the description of its skin's table entry. Otherwise base stats are computed from the static
 * hero table. With no transData the window root is hidden instead.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 英雄图鉴详细信息
/// </summary>
public class HeroDetailedWnd : BaseWnd
{
	public static string NAME = "HeroDetailedWnd";

    public UI_HeroDetailed mHeroFragmentData;
    public HeroDetailedWnd()
        : base(NAME)
    {
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mHeroFragmentData = WndRootGameobject.GetComponent<UI_HeroDetailed>();
        if (mHeroFragmentData != null)
        {
            if (transData != null)
            {
                int heroID = 0;
                int.TryParse(transData.ToString(), out heroID);

                HeroProxy p = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

                // The int ID is cast to ulong to match the dictionary key. Text that fails to
                // parse becomes ID 0, which takes this lookup like any other ID.
                if ( p.heroBaseInfo.ContainsKey( (ulong)heroID ))
                {
                    mHeroFragmentData.SetHeroDetailed(p.heroBaseInfo[(ulong)heroID].allProperty,  SanGuo.DB.DBStore.instance.getHero((int)p.heroBaseInfo[(ulong)heroID].skinID).DesID, heroID);
                }
                else
                {
                    Dictionary<CommonDefine.HeroProperty, int> dic = new Dictionary<CommonDefine.HeroProperty, int>();
                    // This path is for a hero the player doesn't own. Stats are computed at level
                    // 1 with the table's starting star and gift, no skill levels and grade 0, in
                    // the same argument order the upgrade window uses for owned heroes.
                    dic = CommonDefine.CalculateHeroBasisData( (ulong)heroID, 1, SanGuo.DB.DBStore.instance.getHeroGift(SanGuo.DB.DBStore.instance.getHero(heroID).GiftID), null, 0, SanGuo.DB.DBStore.instance.getHero(heroID).StartStar); 
                    //代表是陌生武将
                    mHeroFragmentData.SetHeroDetailed(dic, SanGuo.DB.DBStore.instance.getHero(heroID).DesID, heroID);
                }
                // The root is activated only after the card is filled.
                WndRootGameobject.SetActive(true);
            }
            else
            {
                WndRootGameobject.SetActive(false);
            }
        }
    }


    protected override void OnClose()
    {
        base.OnClose();
    }
}
