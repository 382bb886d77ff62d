/*
 * Drives one reusable NGUI icon cell. Each public method fills or toggles one child widget:
 * sprite, frame, level label, count, job tag, cover, stars or glow animation. Most methods act
 * only when that widget reference is assigned, so a prefab lacking a part skips it. Init hides
 * every descendant first, and the Show and Set calls then switch on just the parts a caller fills.
 * SetDrpthValue shifts draw depth for the whole subtree, AllIconGray and IconGray retint sprites,
 * and SetStar lays out and reveals a star row. Item and hero records come from DBStore, and
 * atlases come from the game's resource manager.
 */
using System;
using SanGuo.DB;
using System.Collections.Generic;
using UnityEngine;
public class UIIconManager : MonoBehaviour
{
	#region 变量
    public UISprite icon;//icon图标
    public UISprite IconFrame;//icon边框
    public UISprite IconBg;//icon底版
    public UILabel heroLv;//英雄等级
    public UILabel quantity;//显示数量
    public UISprite ifBattle;//上阵标记 (已上阵或者主角标记)
    public UISprite checkedFrame;//选中标记
    public UISprite job;//职业标签
    public UILabel itemLv;//道具等级
    public UISprite bg;//背景
    public UISprite cover;//遮罩
	public UILabel heroQuantity;//碎片英雄
	public UISprite lvBG;//红色等级背景
	public UILabel newLv;//红色等级
	public UISprite upgrade;//可升星
    public UILabel iconName;//名字
	public UISprite embattleCover;//置灰
	public  GameObject star;//星级
	public UISprite heroDebris;
    public UISprite itemDebris;
    public UILabel itemNum;//装备数量
    [HideInInspector]
    public ulong uid;
    /// <summary>
    /// Both SetRotateLight overloads read this as an item id to look up the Item record.
    /// </summary>
    [HideInInspector]
    public int tid;

    public UISpriteAnimation spriteAni;

	#endregion

	#region 函数
	void Awake()
	{

	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    /// <summary>
    /// Adds depth to every UIWidget below this object, but not to the root itself. The offset
    /// accumulates: a widget at depth 5 becomes 15 after SetDrpthValue(10) and 25 after a second
    /// call.
    /// </summary>
    public void SetDrpthValue(int depth)
    {
        SetDepth(gameObject, depth);
    }

    /// <summary>
    /// Recursive walk over all descendants at every level. The bool result is always true.
    /// </summary>
    bool SetDepth(GameObject go, int depth)
    {
        if(go.transform.childCount > 0)
        {
            for (int i = 0; i < go.transform.childCount; i++)
            {
                if (go.transform.GetChild(i).GetComponent<UIWidget>() != null)
                {
                    go.transform.GetChild(i).GetComponent<UIWidget>().depth += depth;
                }
                SetDepth(go.transform.GetChild(i).gameObject, depth);

            }
        }
        return true;
    }

    /// <summary>
    /// Recursively sets the active flag of every descendant and leaves go itself unchanged.
    /// </summary>
    bool SetInit(GameObject go,bool bl)
    {
        if (go.transform.childCount > 0)
        {
            for (int i = 0; i < go.transform.childCount; i++)
            {
                go.transform.GetChild(i).gameObject.SetActive(bl);            
                SetInit(go.transform.GetChild(i).gameObject, bl);

            }
        }
        return true;
    }

    /// <summary>
    /// 隐藏所有子物体
    /// </summary>
    public void Init()
    {
        SetInit(gameObject, false);
    }

    public void ShowIconSprite(string iconSpr)
	{
		// The atlas is looked up with the same key that becomes the sprite name, and the sprite is
		// switched on after both are assigned.
		if (null != icon && null != icon.GetComponent<UISprite>())
		{
			icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(iconSpr);
			icon.spriteName = iconSpr;
            icon.gameObject.SetActive(true);
		}
	}

	public void ShowIconBgSprite(string bgSpr,Vector2 v2)
	{
		if (null != IconBg && null != IconBg.GetComponent<UISprite>())
		{
			IconBg.spriteName = bgSpr;
            // The int casts truncate the Vector2 size to whole pixels, so (55.9, 60) becomes 55 x
            // 60.
            IconBg.SetDimensions((int)v2.x, (int)v2.y);
            IconBg.gameObject.SetActive(true);
		}
	}

	public void ShowIconFrameSprite(string frameSpr, Vector2 v2 ,Color col)
	{
		if (null != IconFrame && null != IconFrame.GetComponent<UISprite>())
		{
			IconFrame.spriteName = frameSpr;
            IconFrame.color = col; 
            IconFrame.SetDimensions((int)v2.x, (int)v2.y);
            IconFrame.gameObject.SetActive(true);
		}
	}

	public void ShowBGSprite(string bgSpr, Vector2 v2)
	{
		if (null != bg && null != bg.GetComponent<UISprite>())
		{
			bg.spriteName = bgSpr;
            bg.SetDimensions((int)v2.x,(int)v2.y);
            bg.gameObject.SetActive(true);
		}
	}

	public void ShowItemDebris(bool bl)
	{
		if (null != itemDebris)
		{
            itemDebris.gameObject.SetActive(bl);
		}
	}
	
	public void ShowHeroDebris(bool bl)
	{
		if (null != heroDebris)
		{
            heroDebris.gameObject.SetActive(bl);
		}
	}

	public void ShowCheckedFrame(bool bl)
	{
		if (null != checkedFrame)
		{
            checkedFrame.gameObject.SetActive(bl);
		}
	}

    public void ShowIfBattle(bool bl)
	{
		if (null != ifBattle)
		{
            ifBattle.gameObject.SetActive(bl);
		}
	}
        
    public void SetItemIconLv(string lv)
	{
		if (null != itemLv)
		{
			// The text is wrapped in bold markup. The hero level, count and quantity setters below
			// use the same [b]…[-] format.
			itemLv.text =  string.Format("[b]{0}[-]", lv);
            itemLv.gameObject.SetActive(true);
		}
	}

	public void SetHeroIconLv(string Lv)
	{
		if (null != heroLv)
		{
			heroLv.text =  string.Format("[b]{0}[-]",Lv);
            heroLv.gameObject.SetActive(true);
		}
	}

    public void SetIconCount(int count)
	{  
		if (null != quantity)
		{
            // Both SetIconCount overloads and SetIconQuantity write into the same quantity label,
            // so whichever runs last wins.
            quantity.text = string.Format("[b]{0}[-]", count);
            quantity.gameObject.SetActive(true);
        }
    }

    public void SetIconCount(string count)
    {
        if (null != quantity)
        {
            quantity.text = string.Format("[b]{0}[-]", count);
            quantity.gameObject.SetActive(true);
        }
    }

    public void SetIconJob(int job)
    {
        if (null != this.job)
        {
            // An invalid career hides the tag. Any other value takes element 1 of the array from
            // CommonDefine.jobIcon as the sprite name.
            if(job == PLAYERCAREER.INVALIDCAREER)
            {
                this.job.gameObject.SetActive(false);
            }
            else
            {
                this.job.spriteName = CommonDefine.jobIcon(job)[1];
                this.job.gameObject.SetActive(true);
            }
        }
    }

    public void SetIconQuantity(string value)
    {  
        if (null != quantity)
        {
            quantity.text = string.Format("[b]{0}[-]", value);
            quantity.gameObject.SetActive(true);
        }
    }

	//武将等级
	public void SetNewHeroLv(int lv)
	{  
		if (null != newLv && null != lvBG && null != lvBG.GetComponent<UISprite>() && null != newLv.GetComponent<UILabel>())
		{
            // A level of zero or below hides both the label and its red background.
            if (lv > 0)
            {
                newLv.text = string.Format("[b]{0}[-]", lv);
			    newLv.gameObject.SetActive(true);

			    int number = NumberLength(lv);
                // Background width is a 14 px base plus 12 px per digit, with height fixed at 26.
                // Level 7 gives 26, level 45 gives 38 and level 120 gives 50.
                int w = 14 + 12 * number;
			    lvBG.SetDimensions(w, 26);
                lvBG.gameObject.SetActive(true); 
            }
            else
            {
                newLv.gameObject.SetActive(false);
                lvBG.gameObject.SetActive(false);        
            }
		}
	}

	/// <summary>
	/// Counts decimal digits by recursing on a / 10. For 345 the chain 345 → 34 → 3 gives 3. An
	/// input of 0 gives 1, because the first digit is counted before the zero test.
	/// </summary>
	int NumberLength(int a)
	{
		int number = 0;
		int n = a / 10;
		number ++;
		if(n == 0)
		{
			return number;
		}
		else
		{
			number += NumberLength(n);
		}
		return number;
	}
	
	//武将加成数量
	public void SetNewHeroQuantity(int value)
	{  
		if (null != heroQuantity && null != heroQuantity.GetComponent<UILabel>())
		{
			// Zero hides the bonus label. Any other value is shown with a leading plus, so 3
			// becomes +3.
			if(value == 0)
			{
				heroQuantity.gameObject.SetActive(false);
			}
			else
			{
                heroQuantity.text = string.Format("[b]+{0}[-]", value);
				heroQuantity.gameObject.SetActive(true);
			}
        }
    }
    //道具数量
    public void SetItemNum(string test)
    {
        if (null != itemNum)
        {
            // Unlike the other label setters, this writes the text exactly as given, with no bold
            // markup.
            itemNum.text = test;
            itemNum.gameObject.SetActive(true);
        }
    }
	//打开遮罩
	public void ActiveCover(bool active)
	{  
		if ( null != cover)
		{
            NGUITools.SetActive(cover.gameObject, active);
        }
	}

    /// <summary>
    /// // 打开试用武将遮罩 120*120  图片大小已经被压缩到  56 * 56  为了不同遮挡的问题  放大遮挡  
    /// </summary>
	public void TrialEmbattleCover(bool active)
	{
        if (null != embattleCover && null != embattleCover.GetComponent<UISprite>())
        {
            // Size and position are set on every call, even when active is false, and
            // localPosition becomes (1,1,1).
            embattleCover.SetDimensions(120, 120);
            embattleCover.transform.localPosition = Vector3.one;
            embattleCover.gameObject.SetActive(active);
        }
	}

	public void EmbattleCover(bool active)
	{
		if ( null != embattleCover)
		{
            embattleCover.gameObject.SetActive(active);
        }
	}
	
	//改变ICON置灰 0 置灰 1亮
	public void AllIconGray(bool bl, int star)
	{
		// Nothing is recolored unless all ten listed widgets and their components exist. A single
		// missing part leaves the whole icon unchanged.
		if (null != heroQuantity && null != heroQuantity.GetComponent<UILabel>()
		    && IconBg != null && IconBg.GetComponent<UISprite>() != null
		    && icon !=null && icon.GetComponent<UISprite>() !=null
		    && bg != null && bg.GetComponent<UISprite>() != null
		    && ifBattle != null && ifBattle.GetComponent<UISprite>() != null
		    && job != null && job.GetComponent<UISprite>() != null
		    && checkedFrame != null && checkedFrame.GetComponent<UISprite>() != null
		    && cover != null && cover.GetComponent<UISprite>() != null
		    && lvBG != null && lvBG.GetComponent<UISprite>() != null
		    && upgrade != null && upgrade.GetComponent<UISprite>() != null
		    )
		{
			// True tints every listed sprite black (0,0,0) and sets the bonus label to white,
			// while the frame keeps its current color.
			if(bl)
			{
				heroQuantity.color = new Color32(255,255,255,255);
				IconBg.color = new Color(0,0,0);
				icon.color = new Color(0,0,0);
				bg.color = new Color(0,0,0);
				ifBattle.color = new Color(0,0,0);
				job.color = new Color(0,0,0);
				checkedFrame.color = new Color(0,0,0);
				cover.color = new Color(0,0,0);
				lvBG.color = new Color(0,0,0);
				upgrade.color = new Color(0,0,0);
			}
			else
			{
				// False restores the sprites to white, turns the bonus label pink and picks the
				// frame color from star through IconManager.IconTypeBack.
				heroQuantity.color = new Color32(255,109,133,255);
				IconBg.color = new Color(1, 1, 1);
				icon.color = new Color(1, 1, 1);
				// IconFrame is not in the null check above, so a missing frame is skipped here.
				if (IconFrame != null) IconFrame.color = IconManager.IconTypeBack(star).hue;
				bg.color =  new Color(1, 1, 1);
				ifBattle.color = new Color(1, 1, 1);
				job.color = new Color(1, 1, 1);		
				checkedFrame.color = new Color(1, 1, 1);		
				cover.color = new Color(1, 1, 1);
				lvBG.color = new Color(1, 1, 1);
				upgrade.color = new Color(1, 1, 1);
			}
		}
	}

	public void IconGray(bool bl)
	{
		if (null != icon && null != icon.GetComponent<UISprite>())
		{
			// Only the main icon is tinted here: black when bl is true, white otherwise.
			if(bl)
			{
				icon.color = new Color(0,0,0);
			}
			else
			{
				icon.color = new Color(1, 1, 1);
			}
		}
	}

	public void ShowUpgradeSp(bool bl)
	{
		if (null != upgrade && null != upgrade.GetComponent<UISprite>())
		{
            upgrade.gameObject.SetActive(bl);
        }
	}
 
    public void SetIconName(string value)
    {  
        // This sets the text only. Visibility is controlled separately by ActiveIconName.
        if (null != iconName && null != iconName.GetComponent<UILabel>())
        {
            iconName.text = "[b]" + value;
        }
    }

    public void ActiveIconName(bool value)
    {
        if(iconName != null)
        {
            NGUITools.SetActive(iconName.gameObject, value);
        }
    }

    public void SetRotateLight(int startRotateQulity = 3)
    {
        if (null != spriteAni && null != spriteAni.GetComponent<UISpriteAnimation>())
        {
            // The glow is switched on only when the item's ItemColor reaches startRotateQulity,
            // which defaults to 3. A lower value or a missing item leaves the animation as it was.
            // PlayUIEff is skipped while the animation is already playing, so it is not restarted.
            Item item = DBStore.instance.getItem(tid);//tid===itemid 
            if (null != item)
            {
                if (item.ItemColor >= startRotateQulity)
                {
                    spriteAni.gameObject.SetActive(true);
                    if (!spriteAni.isPlaying)
                    {
                        spriteAni.PlayUIEff();
                    }
                }
            }
        }
    }


    public void SetRotateLight(PlayerBagProxy.BagItemType itemType, int startRotateQulity = 3)
    {
        if (null != spriteAni && null != spriteAni.GetComponent<UISpriteAnimation>())
        {
            Item item = DBStore.instance.getItem(tid);//tid===itemid 
            if (null != item)
            {
                // This overload adds one filter: an item whose ItemType differs from itemType
                // returns before any glow change.
                if(item.ItemType != (int)itemType)
                {
                    return;
                }
                if (item.ItemColor >= startRotateQulity)
                {
                    spriteAni.gameObject.SetActive(true);
                    if (!spriteAni.isPlaying)
                    {
                        spriteAni.PlayUIEff();
                    }
                }
            }
        }
    }
    public void SetPlayerIcon(int heroId,int title)
    {
        if (null != icon && null != icon.GetComponent<UISprite>())
        {
            string iconStr = string.Empty;
            // Only heroes of type eTypeHeroNor get an icon based on their title. For other types
            // or an unknown heroId, the icon stays as it was.
            if (null != DBStore.instance.getHero(heroId) && DBStore.instance.getHero(heroId).HeroType ==  TYPE_HERO.eTypeHeroNor)
            {
                iconStr = MountProxy.GetRoleIconByTitleID(heroId, title);
                // The sprite is swapped only when an atlas exists for the computed key, so a
                // missing atlas keeps the previous image. Unlike ShowIconSprite, this does not
                // activate the icon object.
                if (null != Game.GetResourceManager().GetIconAtlasByKey(iconStr))
                {
                    icon.atlas = Game.GetResourceManager().GetIconAtlasByKey(iconStr);
                    icon.spriteName = iconStr;
                }
            }
            
            
        }
    }
    public void SetStar(int star)
    {
        // The six star sprites are found, in order, as children named "1" to "6" under the star
        // object.
        GameObject star1 = PublicFunction.GetComponentByLocalPath <Transform>(this.star, "1").gameObject;
        GameObject star2 = PublicFunction.GetComponentByLocalPath <Transform>(this.star, "2").gameObject;
        GameObject star3 = PublicFunction.GetComponentByLocalPath <Transform>(this.star, "3").gameObject;
        GameObject star4 = PublicFunction.GetComponentByLocalPath <Transform>(this.star, "4").gameObject;
        GameObject star5 = PublicFunction.GetComponentByLocalPath <Transform>(this.star, "5").gameObject;
        GameObject star6 = PublicFunction.GetComponentByLocalPath <Transform>(this.star, "6").gameObject;
        List<UISprite> list = new List<UISprite>();
        list.Add(star1.GetComponent<UISprite>());
        list.Add(star2.GetComponent<UISprite>());
        list.Add(star3.GetComponent<UISprite>());
        list.Add(star4.GetComponent<UISprite>());
        list.Add(star5.GetComponent<UISprite>());
        list.Add(star6.GetComponent<UISprite>());
        // Positions are computed with spacing 10 before any sprites are shown. Star 3 shows
        // sprites 1–3 and hides 4–6. Star 0 hides all six and leaves positions as they were.
        // Values above 6 show all six without repositioning.
        SetStar(list,star, 10);
        this.star.gameObject.SetActive(true);
        for (int i = 0; i < list.Count; i++)
        {
            if (i < star)
            {
                list[i].gameObject.SetActive(true);
            }
            else
            {
                list[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置物体居中
    /// </summary>
    /// <param name="starObj">判断数量的物体集合</param>
    /// <param name="starSum">实际要设置的物体数量</param>
    /// <param name="w">物体间距</param>
   private  void SetStar(List<UISprite> starObj, int starSum,int w)
    {
        // This runs only when starSum is between 1 and starObj.Count. It positions every sprite in
        // the list, visible or not, and uses the first sprite's width times its x scale as the
        // size for all of them.
        if(starSum > 0 && starSum <= starObj.Count)
        {
            //奇数
            if (starSum % 2 != 0)
            {
                float x = 0;
                if (starSum != 1)
                {
                    // The step between stars is half of (size + w). With width 20, scale 1 and w
                    // 10, the step is 15. For 3 stars, x = -(1 × 15) = -15, so the shown stars sit
                    // at -15, 0 and 15. For 1 star, x stays 0.
                    x = -((starSum - 1) / 2 * ((starObj[0].width * starObj[0].transform.localScale.x + w) / 2.0f));
                }
                for (int i = 0; i < starObj.Count; i++)
                {
                    
                    starObj[i].transform.localPosition =  new  Vector3(x + (starObj[0].width * starObj[0].transform.localScale.x + w) / 2.0f * i, 0);
                }
            }
            else
            {
                // The even start is -(step × n / 2) + w / 2, with w / 2 in integer math. With the
                // same numbers and n = 2, this gives -15 + 5 = -10, so the two shown stars sit at
                // -10 and 5.
                float x = (-(starObj[0].width * starObj[0].transform.localScale.x + w) / 2.0f * starSum / 2.0f + w/2);
                for (int i = 0; i < starObj.Count; i++)
                {
                    starObj[i].transform.localPosition = new Vector3(x + ((starObj[0].width * starObj[0].transform.localScale.x + w) / 2.0f ) * i, 0);
                }
            }        
        }
    }

	#endregion
}
