/*
 * Main shop window plus static helpers used by shop UIs. As a notification handler it binds its
 * scene component and maps init, purchase, refresh and resource notifications to it, with
 * purchases first played as an item fly animation. AddPanelBoxPosEffect places a panel and tweens
 * it into position, and stores the panel, plus a finish callback in one overload, in static fields
 * that MoveFin reads. AddColourWithLabel wraps text in NGUI colour tags chosen by item quality
 * from the item, equipment or hero tables.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Patterns;
using CALNEREN.Controller.SimpleCommand;
using CALNEREN.Interfaces;
using SanGuo.DB;
using System.Collections.Generic;
using SanGuo.Protocol;
using System;
using SanGuoCommand;

public class PlayerShopWnd : BaseWnd
{
    public static String NAME = "PlayerShopWnd";
    public bool mLogSign;
    public static int mTypeSign;
    // Shop ids (mTypeSign), as the shop tables' ShopID holds them.
    public const int DIAMOND_SHOP = 1;
    public const int JADE_SHOP = 2;
    public const int HONOUR_SHOP = 3;
    public const int GONGHUANG_SHOP = 4;
    public const int EXPLOIT_SHOP = 5;
    public const int NATION_SHOP = 6;
    public const int ARMY_SHOP = 7;
    public const int SPORTS_SHOP = 8;
    public const int ARENA_SHOP = 9;
    public const int WORLD_SHOP = 10;
    public const int ALL_UNION_SHOP = 11;
    public const int GLORY_SHOP = 12;
    public const int EQUIPMENT_MYSTERIOUS_SHOP = 13;
    public const int TALENT_SHOP = 16;
    /// <summary>The shop each shop module jump opens (ModuleJumpManager).</summary>
    public enum E_S_SignType
    {
        ET_S_S_FREE = DIAMOND_SHOP,
        ET_S_S_GWEB = JADE_SHOP,
        ET_S_S_ARENA = HONOUR_SHOP,
        ET_S_S_VIPWEB = GONGHUANG_SHOP,
        ET_S_S_CHIP = EXPLOIT_SHOP,
        ET_S_S_CAMP = NATION_SHOP,
        ET_S_S_GLORYARENA = GLORY_SHOP,
    }

    // 和场景节点对应的组件
    private HRSceneShopWndComponent mMainSceneWndComp;
    /// <summary>
    /// Subscribed ids; each one has a branch in HandleNotification.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        48388,
        SanGuoCommand.CommandList.RESPONSE_FRAGOBJEFF,
        SanGuoCommand.CommandList.RESPONSE_SHOPREFRESH,
        SanGuoCommand.CommandList.UPDATE_RESOURCE
    };

    public delegate void FlyCallback();
    /// <summary>
    /// Set by the first AddPanelBoxPosEffect overload and invoked by MoveFin when the tween
    /// finishes.
    /// </summary>
    public static FlyCallback updateItemCallback;
    /// <summary>
    /// Last panel passed to any AddPanelBoxPosEffect overload; each call overwrites it.
    /// </summary>
    public static GameObject BoxPosEffectObj;
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // Lazy rebind for when a notification arrives before OnOpen has set the component.
        if (mMainSceneWndComp == null)
        {
            Debug.LogWarning("没有找到HRSceneShopWndComponent物体，正在尝试重新查找");
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShopWndComponent>();
        }
        if (notification.ID == 48388)
        {
            mMainSceneWndComp.EndInitData();
        }
        else if (notification.ID == SanGuoCommand.CommandList.RESPONSE_FRAGOBJEFF)
        {
            MallProxy MallPro = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            if (MallPro == null) { return; }
            ErrorCodeWnd.ItemCoinCollect ItemCollect = new ErrorCodeWnd.ItemCoinCollect();
            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
            ItemCollect.collects.Clear();
            // One fly entry for the last purchased item, starting at the stored purchase object's
            // world position and scaled to 0.9.
            info.tid = (uint)MallPro.BuyIDRet;
            info.type = 0;
            info.pos = MallProxy.SendShopingFragobj.transform.position;
            info.localScale = new Vector3(0.9f, 0.9f, 1f);
            info.count = MallPro.BuyNumRet;
            ItemCollect.collects.Add(info);
            ItemCollect.useItemPos = true;
            ItemCollect.playItemScale = false;
            ItemCollect.bagAnchor = MallProxy.SendShopingFragect;
            // The component's buy-complete step waits for the animation's end callback.
            ItemCollect.playEndCallBack = ReturnOnClickBuyBack;
            this.SendNotification(SanGuoCommand.CommandList.ERRORCODE_FLYANIPLAY, ItemCollect);
        }
        else if (notification.ID == SanGuoCommand.CommandList.RESPONSE_SHOPREFRESH)
        {
            mMainSceneWndComp.ReturnOnClickRefreshBack();
        }
        else if (notification.ID == SanGuoCommand.CommandList.UPDATE_RESOURCE)
        {
            mMainSceneWndComp.RefreshGolds();
        }
    }

    private void ReturnOnClickBuyBack()
    {
        mMainSceneWndComp.ReturnOnClickBuyBack();
    }

    protected override void OnOpen(object data)
    {
        base.OnOpen(data);
        mMainSceneWndComp = this.WndRootGameobject.GetComponent<HRSceneShopWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void AddEventListener()
    {
    }

    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }

    /// <summary>
    /// Snaps the panel to local (0, 200, z) and tweens it to (0, 190, z) over 0.1 seconds, keeping
    /// its z. NGUI's tween calls the method named MoveFin on main when done, and MoveFin then runs
    /// back. A null scene does nothing and stores nothing.
    /// </summary>
    public static void AddPanelBoxPosEffect(GameObject scene , FlyCallback back,GameObject main)
    {
        if (scene != null)
        {
            BoxPosEffectObj = scene;
            updateItemCallback = back;
            Vector3 vec = new Vector3(0, 200, scene.transform.localPosition.z);
            Vector3 vec2 = new Vector3(0, 190, scene.transform.localPosition.z);
            scene.gameObject.transform.localPosition = vec;
            // TweenPosition.Begin already sets the target. The fields below pin the start point,
            // play once with no delay, and set up the finish notification.
            TweenPosition tp = TweenPosition.Begin(scene.gameObject, 0.1f, vec2);
            if (tp != null)
            {
                tp.from = vec;
                tp.to = vec2;
                tp.style = UITweener.Style.Once;
                tp.delay = 0;
                tp.eventReceiver = main;
                tp.callWhenFinished = "MoveFin";
            }
        }
    }

    /// <summary>
    /// Same 10-unit drop as the first overload, but with no finish callback stored or receiver set.
    /// </summary>
    public static void AddPanelBoxPosEffect(GameObject scene)
    {
        if (scene != null)
        {
            BoxPosEffectObj = scene;
            Vector3 vec = new Vector3(0, 200, scene.transform.localPosition.z);
            Vector3 vec2 = new Vector3(0, 190, scene.transform.localPosition.z);
            scene.gameObject.transform.localPosition = vec;
            TweenPosition tp = TweenPosition.Begin(scene.gameObject, 0.1f, vec2);
            if (tp != null)
            {
                tp.from = vec;
                tp.to = vec2;
                tp.style = UITweener.Style.Once;
                tp.delay = 0;
            }
        }
    }

    /// <summary>
    /// Caller-chosen start and end positions with a slower 0.3-second tween. Because
    /// ignoreTimeScale is false, the tween follows Time.timeScale.
    /// </summary>
    public static void AddPanelBoxPosEffect(GameObject scene,Vector3 vec1 , Vector3 vec2)
    {
        if (scene != null)
        {
            BoxPosEffectObj = scene;
            Vector3 vec = vec1;
            Vector3 vec22 = vec2;
            scene.gameObject.transform.localPosition = vec;
            TweenPosition tp = TweenPosition.Begin(scene.gameObject, 0.3f, vec22);
            if (tp != null)
            {
                tp.from = vec;
                tp.to = vec22;
                tp.style = UITweener.Style.Once;
                tp.delay = 0;
                tp.ignoreTimeScale = false;
            }
        }
    }

    /// <summary>
    /// Runs the stored updateItemCallback, which must already be set, as the first
    /// AddPanelBoxPosEffect overload does.
    /// </summary>
    public static void MoveFin()
    {
        updateItemCallback();
    }


    /// <summary>
    /// Looks up Itemid in the item table, then equipment, then heroes; the first match wins, and
    /// its colour field plus one becomes star. For example, an item with ItemColor 2 gives star 3,
    /// so the label becomes "[009eff]text[-]". An unknown id or a star outside 1 to 5 leaves the
    /// label unchanged.
    /// </summary>
    public static void AddColourWithLabel(UILabel lab, int Itemid)
    {
        int star = 0;
        if (DBStore.instance.ItemDic().ContainsKey(Itemid))
        {
            star = DBStore.instance.ItemDic()[Itemid].ItemColor + 1;
        }
        else if (DBStore.instance.EquipDic().ContainsKey(Itemid))
        {
            star = DBStore.instance.EquipDic()[Itemid].Colour + 1;
        }
        else if (DBStore.instance.HeroDic().ContainsKey(Itemid))
        {
            star = DBStore.instance.HeroDic()[Itemid].ItemColor + 1;
        }

		// Each call wraps the current text again, so applying it twice nests two colour tags.
		switch(star)
		{
		case 1:
			lab.text = string.Format("[ffffff]{0}[-]", lab.text);
			break;
		case 2:
			lab.text = string.Format("[4bff00]{0}[-]", lab.text);
			break;
		case 3:
			lab.text = string.Format("[009eff]{0}[-]", lab.text);
			break;
		case 4:
			lab.text = string.Format("[9100ff]{0}[-]", lab.text);
			break;
		case 5:
            lab.text = string.Format("[ff9400]{0}[-]", lab.text);
			break;
		}
    }

    /// <summary>
    /// String form of the lookup above, returning the wrapped text. An id found in no table, or a
    /// colour outside the range, returns the text unchanged and logs the star value as a warning.
    /// </summary>
    public static string AddColourWithLabel(string lab, int Itemid)
    {
        int star = 0;
        if (DBStore.instance.ItemDic().ContainsKey(Itemid))
        {
            star = DBStore.instance.ItemDic()[Itemid].ItemColor + 1;
        }
        else if (DBStore.instance.EquipDic().ContainsKey(Itemid))
        {
            star = DBStore.instance.EquipDic()[Itemid].Colour + 1;
        }
        else if (DBStore.instance.HeroDic().ContainsKey(Itemid))
        {
            star = DBStore.instance.HeroDic()[Itemid].ItemColor + 1;
        }

        switch (star)
        {
            case 1:
                lab = string.Format("[ffffff]{0}[-]", lab);
                break;
            case 2:
                lab = string.Format("[4bff00]{0}[-]", lab);
                break;
            case 3:
                lab = string.Format("[009eff]{0}[-]", lab);
                break;
            case 4:
                lab = string.Format("[9100ff]{0}[-]", lab);
                break;
            case 5:
                lab = string.Format("[ff9400]{0}[-]", lab);
                break;
            default:
                Debug.LogWarning("Star Error! " + star);
                break;
        }
        return lab;
    }

    /// <summary>
    /// Colours by a star value the caller already knows (1 to 5), skipping the table lookup; any
    /// other value leaves the label unchanged.
    /// </summary>
    public static void AddColourWithLabel(UILabel lab, int star, bool bol)
    {
        switch (star)
        {
            case 1:
                lab.text = string.Format("[ffffff]{0}[-]", lab.text);
                break;
            case 2:
                lab.text = string.Format("[4bff00]{0}[-]", lab.text);
                break;
            case 3:
                lab.text = string.Format("[009eff]{0}[-]", lab.text);
                break;
            case 4:
                lab.text = string.Format("[9100ff]{0}[-]", lab.text);
                break;
            case 5:
                lab.text = string.Format("[ff9400]{0}[-]", lab.text);
                break;
        }
    }

}
