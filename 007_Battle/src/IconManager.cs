/*
 * Builds and refreshes NGUI icon objects for equipment, heroes, monsters, items, skills and coins
 * from DBStore records. LoadIcon requests the icon prefab, and LoadIconBack stores it and raises a
 * notification; only after that can GetIconByKey clone new icons. GetIconByKey hands either a
 * fresh clone or the caller's existing object to JudgeIconType. JudgeIconType looks up the record
 * for the type and tid and passes its icon name, grade number and localized name to SetitemIconObj
 * or SetHeroIconObj, depending on size. Those setters fill the object's UIIconManager, using
 * IconTypeBack to turn the grade number into frame, background and hue settings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;

public class IconManager
{
    /// <summary>
    /// Grade numbers from records are cast straight to this enum, so a value of 4 means Orange, 5
    /// means Gold and 6 means Black, whatever order the members are listed in.
    /// </summary>
    public enum IconGrade
    {
        White = 0,
        Green = 1,
        Blue = 2,
        Purple = 3,
        Orange = 4,
        Gold = 5,
        Black = 6,
    }

    /// <summary>
    /// Resource key that LoadIcon passes to the resource manager to fetch the icon prefab.
    /// </summary>
    const string iconKey = "IconPrefab";
    /// <summary>
    /// Item Frame value that makes JudgeIconType show the item debris marker.
    /// </summary>
    const int itemDebrisFrame = 1;
    /// <summary>
    /// Item Frame value that makes JudgeIconType show the hero debris marker.
    /// </summary>
    const int heroDebrisFrame = 2;
    /// <summary>
    /// Prefab set by LoadIconBack and cloned by GetIconByKey when no target object is given; it
    /// stays null until the load callback has run.
    /// </summary>
    UnityEngine.Object icon;

    /// <summary>
    /// Created lazily by GetInstance; objects built through the public constructor get their own
    /// icon field, so they do not see a prefab loaded through another instance.
    /// </summary>
    private static IconManager instance = null;
    public IconManager() { }

    //等级对应配置
    public struct IconGradeData
    {
        public string heroFramePic;
        /// <summary>
        /// Tint that the icon setters apply to the frame sprite.
        /// </summary>
        public Color32 hue;
        public string heroBgPic;
        public string heroPic;
        public string heroDebrisBgPic;
        public string itemBgPic;
        public string itemFramePic;
        public string itemBG;
        public string heroBG;
        /// <summary>
        /// The argument order differs from the field order: heroBagPic fills heroBgPic, and the
        /// last two arguments go to heroBG and then itemBG, which matters when editing the tables
        /// below.
        /// </summary>
        public IconGradeData(string heroFramePic, string heroPic, Color32 hue, string heroBagPic, string heroDebrisBgPic, string itemBgPic, string itemFramePic,string heroBg,string itemBg)
        {
            this.heroPic = heroPic;
            this.heroFramePic = heroFramePic;
            this.hue = hue;
            this.heroBgPic = heroBagPic;
            this.heroDebrisBgPic = heroDebrisBgPic;
            this.itemBgPic = itemBgPic;
            this.itemFramePic = itemFramePic;
            this.itemBG=itemBg;
            this.heroBG=heroBg;
        }
    }
    /// <summary>
    /// Grade table read by IconTypeBack(int). Every grade uses the same sprite names and differs
    /// only in hue; for example, Blue tints frames with (2,158,255).
    /// </summary>
    static Dictionary<IconGrade, IconGradeData> iconDic = new Dictionary<IconGrade, IconGradeData>()
    {
        {IconGrade.White,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(185,185,185,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Green,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(75,255,0,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Blue,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(2,158,255,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Purple,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(145,0,255,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Orange,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(255,148,0,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Black,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(62,62,62,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Gold,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(255,237,0,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
    };
    /// <summary>
    /// Grade table read by the two-argument IconTypeBack. It matches iconDic except that White uses
    /// a pure (255,255,255) hue instead of (185,185,185).
    /// </summary>
    static Dictionary<IconGrade, IconGradeData> iconDic1 = new Dictionary<IconGrade, IconGradeData>()
    {
        {IconGrade.White,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(255,255,255,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Green,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(75,255,0,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Blue,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(2,158,255,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Purple,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(145,0,255,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Orange,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(255,148,0,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Black,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(62,62,62,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
        {IconGrade.Gold,new IconGradeData("ICON_K_BAI","SG_UI_BBag_SPK_bai",new Color32(255,237,0,255),"ICON_BK","SG_UI_BBag_SPK","SG_UI_BFriend_HeadK","SG_UI_BPVP_LT_HeadK_bai","ICON_BK_Ban","SG_UI_BPVP_LT_HeadBK")},
    };

    public enum IconTypeSpr
    {
        HeroIcon,
        ItemIcon,
        HeroDebrisIcon,
        ItemDebrisIcon,
        Thick,
        Fine,
    }

    private struct IconSprType
    {
        public string iconPic;
        public string iconBgPic;
        public string iconBg;

        public IconSprType(string iconPic, string iconBgPic, string iconBg)
        {
            this.iconPic = iconPic;
            this.iconBgPic = iconBgPic;
            this.iconBg = iconBg;
        }
    }

    static Dictionary<IconTypeSpr, IconSprType> iconSprDic = new Dictionary<IconTypeSpr, IconSprType>()
    {
        {IconTypeSpr.ItemIcon,new IconSprType("SG_UI_BPVP_LT_HeadK_bai","SG_UI_BFriend_HeadK","ICON_BK_Ban")},
        {IconTypeSpr.HeroIcon,new IconSprType("SG_UI_BPVP_LT_HeadK_bai","SG_UI_BFriend_HeadK","ICON_BK_Ban")},
    };

    /// <summary>
    /// Creates the shared instance on the first call and returns that same object on every later
    /// call.
    /// </summary>
    public static IconManager GetInstance()
    {
        if (instance == null)
        {
            instance = new IconManager();
        }
        return instance;
    }  

    /// <summary>
    /// With go null, a clone of the loaded prefab is made and marked as first, so its depth is
    /// applied and it is initialized. With an existing go, the object is refilled in place and its
    /// depth is left as it was. The object is returned even when no record matches tid. LoadIcon
    /// must have completed before any call with null go.
    /// </summary>
    public GameObject GetIconByKey(GameObject go, int tid, IconType type, int depth, IconSize size = IconSize.ONE)
    {
        GameObject iconObj = null;

        if (go == null)
        {
            iconObj = GameObject.Instantiate(icon as GameObject) as GameObject;
            iconObj = JudgeIconType(iconObj, type, tid, depth, true, size);
        }
        else
        {
            iconObj = JudgeIconType(go, type, tid, depth, false, size);
        }

        return iconObj;
    }

    /// <summary>
    /// Builds a bare object holding one UISprite named by key. When no atlas holds that key, the
    /// sprite is left without an atlas or a name. The caller owns the returned object and must
    /// place or destroy it.
    /// </summary>
    public GameObject GetErrorCodeIconByKey(string key)
    {
        GameObject goObj = new GameObject();
        UISprite sprite = goObj.AddComponent<UISprite>();
        UIAtlas atlas = Game.GetResourceManager().GetIconAtlasByKey(key);
        if(atlas != null)
        {
            sprite.atlas = atlas;
            sprite.spriteName = key;
        }
        return goObj;
    }

    /// <summary>
    /// Picks the record table from type, then uses the item style for IconSize.ONE and the hero
    /// style for any other size. The icon colour is first reset to white so that a reused object
    /// drops a gem tint from an earlier call. If tid has no record, nothing else changes, except
    /// that a missing coin is logged.
    /// </summary>
    private GameObject JudgeIconType(GameObject obj, IconType type, int tid, int depth, bool first, IconSize size)
    {
        GameObject goObj = obj;
        Color color = new Color(1, 1, 1);
        ChangeIconColor(goObj, color);
        
        switch (type)
        {
            case IconType.EquipIcon:
                if (DBStore.instance.getEquip(tid) != null)
                {
                    if (size == IconSize.ONE)
                    {
                        goObj = SetitemIconObj(obj, DBStore.instance.getEquip(tid).Icon, DBStore.instance.getEquip(tid).Colour, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getEquip(tid).NameID));
                    }
                    else
                    {
                        goObj = SetHeroIconObj(obj, DBStore.instance.getEquip(tid).Icon, DBStore.instance.getEquip(tid).Colour, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getEquip(tid).NameID));
                    };
                }
                break;
            case IconType.HeroIcon:
            if (DBStore.instance.getHero(tid) != null)
                {
                    if (size == IconSize.ONE)
                    {
                        string icon;
                        icon = DBStore.instance.getHero(tid).Icon;
                        if (DBStore.instance.getHero(tid) != null)
                        {
                            goObj = SetitemIconObj(obj, icon, DBStore.instance.getHero(tid).ItemColor, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getHero(tid).NameID));
                        }
                    }
                    else 
                    {
                        if (DBStore.instance.getHero(tid) != null)
                        {
                            string icon;
                            icon = DBStore.instance.getHero(tid).Icon;
                            goObj = SetHeroIconObj(obj, icon, DBStore.instance.getHero(tid).ItemColor, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getHero(tid).NameID));
                        }
                    }
                }

                break;
            case IconType.MonsterIcon:
                    MonsterBase monsterBase = DBStore.instance.getMonsterBase(tid);
                    if (monsterBase != null)
                    {
                        if (size == IconSize.ONE)
                        {
                            string head;

                            head = monsterBase.HeroIcon;
                            if (monsterBase != null)
                            {
                                // Monsters pass their Star value as the grade number, so star 3
                                // selects the Purple settings.
                                goObj = SetitemIconObj(obj, head, monsterBase.Star, depth, first, tid, Game.GetLanguageByKey(monsterBase.Name));
                            }
                        }
                        else 
                        {
                            if (monsterBase != null)
                            {
                                string head;
                                head = monsterBase.HeroIcon;
                                goObj = SetHeroIconObj(obj, head, monsterBase.Star, depth, first, tid, Game.GetLanguageByKey(monsterBase.Name));
                            }
                        }
                    }
                break;
            case IconType.ItemIcon:
            // These four types all read the item table, so tid must be an item id for each of
            // them.
            case IconType.GemIcon:
            case IconType.HeroDebrisIcon:
            case IconType.MountEquipIcon:
                 if (DBStore.instance.getItem(tid) != null)
                {
                    if (size == IconSize.ONE)
                    {
                        goObj = SetitemIconObj(obj, DBStore.instance.getItem(tid).ItemIcon, DBStore.instance.getItem(tid).ItemColor, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName));
                    }
                    else
                    {
                        goObj = SetHeroIconObj(obj, DBStore.instance.getItem(tid).ItemIcon, DBStore.instance.getItem(tid).ItemColor, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName));
                    }

                    // Item type 5 marks a gem. Its H and S values become the red and green
                    // channels of the icon colour; for example, H 180 and S 50 give (0.5, 0.5, 0)
                    // with full alpha.
                    if (DBStore.instance.getItem(tid).ItemType == 5)
                    {
                        Gem gem = DBStore.instance.getGem(tid);
                        if (gem != null)
                        {
                            Color gemColor = new Color(gem.H / 360.0f, gem.S / 100.0f, 0);
                            ChangeIconColor(goObj, gemColor);
                        }
                    }

                    if (goObj != null)
                    {
                        goObj.GetComponent<UIIconManager>().SetIconName(Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName));
                    }

                    // Both debris markers are set on every call, and the one that does not match
                    // Frame is turned off, so a reused object never keeps a marker from a previous
                    // item.
                    if (DBStore.instance.getItem(tid).Frame == itemDebrisFrame)
                    {
                        goObj.GetComponent<UIIconManager>().ShowItemDebris(true);
                    }
                    else
                    {
                        goObj.GetComponent<UIIconManager>().ShowItemDebris(false);
                    }
                    if (DBStore.instance.getItem(tid).Frame == heroDebrisFrame)
                    {
                        goObj.GetComponent<UIIconManager>().ShowHeroDebris(true);
                    }
                    else
                    {
                        goObj.GetComponent<UIIconManager>().ShowHeroDebris(false);
                    };
                };
                break;
            case IconType.HeroSkillIcon:
                if (DBStore.instance.getSkill(tid) != null)
                {
                    if (size == IconSize.ONE)
                    {
                        // Skills carry no grade, so 0 selects the White settings.
                        goObj = SetitemIconObj(obj, DBStore.instance.getSkill(tid).Icon, 0, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getSkill(tid).NameID));
                    }
                    else 
                    {                    
                        goObj = SetHeroIconObj(obj, DBStore.instance.getSkill(tid).Icon, 0, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getSkill(tid).NameID));
                    }
                }
                break;
            case IconType.CoinIcon:
                    Coin coin = DBStore.instance.getCoin(tid);
                    if (coin != null)
                    {
                        if (size == IconSize.ONE)
                        {
                            goObj = SetitemIconObj(obj, coin.ItemIcon, coin.ItemColor, depth, first, tid, Game.GetLanguageByKey(coin.CoinName));
                        }
                        else
                        {
                            goObj = SetHeroIconObj(obj, DBStore.instance.getCoin(tid).ItemIcon, DBStore.instance.getCoin(tid).ItemColor, depth, first, tid, Game.GetLanguageByKey(DBStore.instance.getCoin(tid).CoinName));
                        }

                        if (goObj != null)
                        {
                            goObj.GetComponent<UIIconManager>().SetIconName(Game.GetLanguageByKey(coin.CoinName));
                        }
                    }
                    else
                    {
                        // The message is just the tid as text.
                        Debug.LogError(string.Empty + tid);
                    }


                break;
            default:
                break;
        }
        return goObj;
    }

    /// <summary>
    /// Fills an item-style icon. When first is true, the depth is set before Init. If no atlas
    /// holds the icon name, the object is returned without new sprites or a new tid, so it keeps
    /// what it showed before. A changed tid reinitializes the component before drawing, while the
    /// same tid reuses it. The background is 110x110, the frame is 100x100 tinted with the grade
    /// hue, and the name is coloured by grade.
    /// </summary>
    private GameObject SetitemIconObj(GameObject go, string icon, int star, int depth,bool first,int tid, string name)
    {
        if(first)
        {
            go.GetComponent<UIIconManager>().SetDrpthValue(depth);
            go.GetComponent<UIIconManager>().Init();
        }
        if (Game.GetResourceManager().GetIconAtlasByKey(icon) != null)
        {
                if (tid != go.GetComponent<UIIconManager>().tid)
                {
                    go.GetComponent<UIIconManager>().Init();
                }
                go.GetComponent<UIIconManager>().tid = tid;
                go.GetComponent<UIIconManager>().ShowIconSprite(icon);
                go.GetComponent<UIIconManager>().ShowIconBgSprite(IconTypeBack(star).itemBgPic, new Vector2(110, 110));
                go.GetComponent<UIIconManager>().ShowIconFrameSprite(IconTypeBack(star).itemFramePic, new Vector2(100, 100), IconTypeBack(star).hue);
                go.GetComponent<UIIconManager>().ShowBGSprite(IconTypeBack(star).itemBG, new Vector2(100, 100));
                go.GetComponent<UIIconManager>().iconName.text = CommonDefine.NameColor(star, name);
        }

        return go;
    }

    /// <summary>
    /// Changes only the main icon sprite; the background and frame keep their own colours.
    /// </summary>
    private void ChangeIconColor(GameObject go, Color color)
    {
        go.GetComponent<UIIconManager>().icon.color = color;
    }

    /// <summary>
    /// Follows the same flow as SetitemIconObj but uses the grade's hero sprites and a 115x115
    /// background.
    /// </summary>
    private GameObject SetHeroIconObj(GameObject go, string icon, int star, int depth,bool frist, int tid, string name)
    {
        if(frist)
        {
            go.GetComponent<UIIconManager>().SetDrpthValue(depth);
            go.GetComponent<UIIconManager>().Init();
        }
        if (Game.GetResourceManager().GetIconAtlasByKey(icon) != null)
        {
                if (tid != go.GetComponent<UIIconManager>().tid)
                {
                    go.GetComponent<UIIconManager>().Init();
                }
                go.GetComponent<UIIconManager>().tid = tid;
                go.GetComponent<UIIconManager>().ShowIconSprite(icon);
                go.GetComponent<UIIconManager>().ShowIconBgSprite(IconTypeBack(star).heroBgPic, new Vector2(115, 115));
                go.GetComponent<UIIconManager>().ShowIconFrameSprite(IconTypeBack(star).heroFramePic, new Vector2(100, 100), IconTypeBack(star).hue);

                go.GetComponent<UIIconManager>().ShowBGSprite(IconTypeBack(star).heroBG,new Vector2(100,100));
                go.GetComponent<UIIconManager>().iconName.text = CommonDefine.NameColor(star, name);
        }

        return go;
    }

    private GameObject SetHeroDebrisIconObj(GameObject go, string icon, int star, int depth, bool first, int tid, string name)
    {
        if(first)
        {
            go.GetComponent<UIIconManager>().SetDrpthValue(depth);
            go.GetComponent<UIIconManager>().Init();
        }
        if (null != Game.GetResourceManager().GetIconAtlasByKey(icon))
        {
                if (tid != go.GetComponent<UIIconManager>().tid)
                {
                    go.GetComponent<UIIconManager>().Init();
                }
                go.GetComponent<UIIconManager>().tid = tid;
                go.GetComponent<UIIconManager>().ShowIconSprite(icon);
                go.GetComponent<UIIconManager>().ShowIconBgSprite(IconTypeBack(star).heroDebrisBgPic, new Vector2(110, 110));
                go.GetComponent<UIIconManager>().ShowIconFrameSprite(IconTypeBack(star).heroPic, new Vector2(100, 100), IconTypeBack(star).hue);
                go.GetComponent<UIIconManager>().bg.SetDimensions(100, 100);
                go.GetComponent<UIIconManager>().bg.gameObject.SetActive(true);
                go.GetComponent<UIIconManager>().iconName.text = CommonDefine.NameColor(star, name);
        }

        return go;
    }

    private GameObject SetItemDebrisIconObj(GameObject go, string icon, int star, int depth, bool first, int tid, string name)
    {
        if(first)
        {
            go.GetComponent<UIIconManager>().SetDrpthValue(depth);
            go.GetComponent<UIIconManager>().Init();
        }
        if (Game.GetResourceManager().GetIconAtlasByKey(icon) != null)
        {
            if (tid != go.GetComponent<UIIconManager>().tid)
            {
                go.GetComponent<UIIconManager>().Init();
            }
            go.GetComponent<UIIconManager>().tid = tid;
            go.GetComponent<UIIconManager>().ShowIconSprite(icon);
            go.GetComponent<UIIconManager>().ShowIconBgSprite(IconTypeBack(star).heroDebrisBgPic, new Vector2(110, 110));
            go.GetComponent<UIIconManager>().ShowIconFrameSprite(IconTypeBack(star).heroPic, new Vector2(105, 105), IconTypeBack(star).hue);
            go.GetComponent<UIIconManager>().bg.SetDimensions(100, 100);
            go.GetComponent<UIIconManager>().bg.gameObject.SetActive(true);
            go.GetComponent<UIIconManager>().iconName.text = CommonDefine.NameColor(star, name);
        }

        return go;
    }

    /// <summary>
    /// Resource-manager callback. It stores the prefab before sending the notification, so any
    /// listener reacting to the notification already finds icon set.
    /// </summary>
    public void LoadIconBack(string key, UnityEngine.Object iconObj, object userData = null)
    {
        icon = iconObj;
        CALNEREN.Patterns.Facade.Instance.SendNotification(Game.NotifyMsg.OnRm_ICON_LOADED);
    }

    /// <summary>
    /// Asks the resource manager for the prefab under iconKey, with LoadIconBack as the callback.
    /// </summary>
    public void LoadIcon()
    {
        Game.GetResourceManager().LoadResByKey(iconKey, LoadIconBack);
    }

    /// <summary>
    /// 获取等级颜色
    /// </summary>
    public static IconGradeData IconTypeBack(int value)
    {
        // A grade with no table entry, such as -1 or 7, returns a default struct whose sprite
        // names are null; value 2 returns the Blue entry.
        IconGradeData iconGradeData = new IconGradeData();
        if (iconDic.ContainsKey((IconGrade)value))
        {
            iconGradeData = iconDic[(IconGrade)value];
        }
        return iconGradeData;
    }

    /// <summary>
    /// Does the same lookup against iconDic1, so White gives a pure white hue.
    /// </summary>
    public static IconGradeData IconTypeBack(int value,bool bol)
    {
        IconGradeData iconGradeData = new IconGradeData();
        if (iconDic1.ContainsKey((IconGrade)value))
        {
            iconGradeData = iconDic1[(IconGrade)value];
        }
        return iconGradeData;
    }
}
