/*
 * Fills a popup that describes a hero label. InitHeroSign loads the label's icon, name and
 * introduction text, then ShowHeroIcon rebuilds a grid of icons for the heroes listed on the
 * label, greying those without server info in HeroProxy. The background height depends on whether
 * that list is empty.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using System.Collections.Generic;

public class HeroSignWnd : MonoBehaviour {

    public UISprite icon;
    public UILabel name;
    public UILabel introduce;
    public UILabel tips;
    public GameObject heroIconPar;
    public GameObject heroPar;
    public UISprite bg;

    /// <summary>
    /// Grid spacing: columns are w apart, and the second row sits h below the first.
    /// </summary>
    float h = -80f;
    float w = 80f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

   public void InitHeroSign(int heroID,int id)
    {
        HeroLabel label = DBStore.instance.getHeroLabel(id);
        // The icon is replaced only when its atlas is found; otherwise the previous sprite stays.
        if (Game.GetResourceManager().GetIconAtlasByKey(label.LabelIcon) != null)
        {
            icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(label.LabelIcon);
            icon.spriteName = label.LabelIcon;
        }
        name.text = Game.GetLanguageByKey(label.LabelName);
        tips.text = Game.GetLanguageByKey(label.LabelName);
        // The introduction formats LabelBase1001 with the hero's name and the label's name.
        introduce.text = Game.GetLanguageByKey("LabelBase1001", Game.GetLanguageByKey(DBStore.instance.getHero(heroID).NameID), Game.GetLanguageByKey(label.LabelName));
        ShowHeroIcon(label.Hero);
        // With heroes, the background is 450 by 325 to fit the grid; without them, it shrinks to
        // 450 by 95 and the grid parent is hidden.
        if(label.Hero.Count>0)
        {
            heroPar.SetActive(true);
            bg.SetDimensions(450, 325);
        }
        else
        {
            heroPar.SetActive(false);
            bg.SetDimensions(450, 95);
        }
    }

    void ShowHeroIcon(List<int> Hero)
    {
        // Destroy is deferred to the end of the frame, so childCount stays steady while the old
        // icons are removed.
        for (int i = 0; i < heroIconPar.transform.childCount; i++)
        {
            Destroy(heroIconPar.transform.GetChild(i).gameObject);
        }
        HeroProxy _heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        GameObject go;
        for (int i = 0; i < Hero.Count; i++)
        {
            go = Game.GetResourceManager().GetIconByKey(null, Hero[i], IconType.HeroIcon, 10, IconSize.Thick);
            go.transform.parent = heroIconPar.transform;
            go.transform.localScale = Vector3.one * 0.7f;
            // Five icons per row, and index 5 onward goes to y = h. Example: i = 7 gives x = 80 *
            // 2 = 160 and y = -80.
            if (i / 5 > 0)
            {
                go.transform.localPosition = new Vector3(w * (i % 5), h, 0);
            }
            else
            {
                go.transform.localPosition = new Vector3(w * i, 0, 0);
            }
            
            // An icon keeps its colour only when the hero proxy has server info for that hero id.
            if (_heroProxy.getHeroBaseInfo((ulong)Hero[i]).serverInfo != null)
            {
                go.GetComponent<UIIconManager>().IconGray(false);
            }
            else
            {
                go.GetComponent<UIIconManager>().IconGray(true);
            }
        }

    }
	
}
