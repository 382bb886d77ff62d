/*
 * Fills ten label rows with a hero's base and total stats. SetHeroBasis hands the dictionary to
 * LeaderHeroBasis. For five stat pairs, LeaderHeroBasis writes the bold value and the localized
 * property name into the same index of the value and name arrays. Both arrays need at least ten
 * entries.
 */
using UnityEngine;
using System.Collections.Generic;
using DB = SanGuo.DB;
public class UI_HeroBasisInfo : MonoBehaviour {
    //名字牌 
    public UILabel[] name;
    //值牌
    public UILabel[] value;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// basisData must contain all ten keys read below; a missing key throws KeyNotFoundException,
    /// and the rows after it are not written.
    /// </summary>
    public void SetHeroBasis(Dictionary<CommonDefine.HeroProperty, int> basisData) 
    {
        //队长英雄逻辑
        LeaderHeroBasis(basisData);
         
    }

    //队长英雄
    private void LeaderHeroBasis(Dictionary<CommonDefine.HeroProperty, int> basisData) {
        // "[b]" is an NGUI bold tag left open to the end of the text, e.g. an HpBase of 1200 shows
        // "[b]1200". The name comes from the property type's language key.
        value[0].text = string.Format("[b]{0}",basisData[CommonDefine.HeroProperty.HpBase].ToString());
        name[0].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.HpBase).name);

        value[1].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.HP].ToString());
        name[1].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.HP).name);

        value[2].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.PatkBase].ToString());
        name[2].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.PatkBase).name);

        value[3].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.Atk].ToString());
        name[3].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.Atk).name);

        value[4].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.MatkBase].ToString());
        name[4].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.MatkBase).name);

        value[5].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.Matk].ToString());
        name[5].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.Matk).name);

        value[6].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.PdefBase].ToString());
        name[6].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.PdefBase).name);

        value[7].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.DEF].ToString());
        name[7].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.DEF).name);

        value[8].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.MdefBase].ToString());
        name[8].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.MdefBase).name);

        value[9].text = string.Format("[b]{0}", basisData[CommonDefine.HeroProperty.MDEF].ToString());
        name[9].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)CommonDefine.HeroProperty.MDEF).name);

        // Only rows 8 and 9 are activated here; the other rows keep their active state from the
        // scene.
        value[8].gameObject.SetActive(true);
        value[9].gameObject.SetActive(true);
    }
    
}
