/*
 * Draws one equipment slot cell of a mount and opens the compound window for that slot when
 * clicked. SetMountEquip fills the cell from a slot's MountEquipData. A fitted slot shows the item
 * icon; otherwise an add sprite is chosen by whether the item is in the bag, whether the content
 * check and currency costs pass, and whether the level flag is set. SetMountIcon is a second way
 * to fill the cell, from a bare item tid and lock flag, with name and first-property text. The pos
 * field, set by either method, is what MSGClickMountEquip passes on.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Model;
using CALNEREN.Patterns;
using System.Collections.Generic;

public class UI_MountEquipItem : MonoBehaviour
{
    public Transform iconPar;
    public UISprite lockSp;
    public UISprite addSp;

    public UILabel name;
    public UILabel value;

    private GameObject go;

    /// <summary>
    /// Public for other scripts but hidden from the Inspector; tid and lockBl are set only by
    /// SetMountIcon, and pos by both fill methods.
    /// </summary>
    [HideInInspector]
    public int tid;
    [HideInInspector]
    public int pos;
    [HideInInspector]
    public bool lockBl;

    /// <summary>
    /// True when the bag holds any mount equipment for this cell's slot; reset to false at the
    /// start of every SetMountIcon call.
    /// </summary>
    private bool haveBl = false;
    	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// 坐骑装备数据
    /// </summary>
    public void SetMountIcon(int tid, bool upgrade, bool lockBl, int pos)
    {
        haveBl = false;

        this.pos = pos;
        this.tid = tid;
        this.lockBl = lockBl;
        
        //锁定
        PlayerBagProxy playerBag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // Scans every bag item of type 6 and looks up its mounts-equip record; a match on slot
        // alone sets the flag, whatever the item's level.
        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> item in playerBag.packItems)
        {
            if (item.Value.clientInfo.ItemType == 6)
            {
                SanGuo.DB.MountsEquip mountsEquip = DBStore.instance.getMountsEquip((int)item.Key);
                if (mountsEquip.slot == pos)
                {
                    haveBl = true;
                }
            }
        }

        //装备数据
        if (tid != 0)
        {
            SanGuo.DB.Item Item = DBStore.instance.getItem(tid);
            SanGuo.DB.MountsEquip mountsEquip = DBStore.instance.getMountsEquip(tid);

            lockSp.gameObject.SetActive(false);

            // The current icon object is handed in and the returned one stored; its collider is
            // disabled so the icon itself does not take clicks.
            go = Game.GetResourceManager().GetIconByKey(go, tid, IconType.MountEquipIcon, 10, IconSize.Thick);
            go.transform.parent = iconPar;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.GetComponent<BoxCollider>().enabled = false;
            iconPar.gameObject.SetActive(true);

            name.text = string.Format("[b]{0}[-]", CommonDefine.NameColor(Item.ItemColor, Game.GetLanguageByKey(Item.ItemName)));

            // Shows only the first entry of Prop, as property name plus amount, so Prop must hold
            // at least one entry.
            value.text = string.Format("[b]{0} +{1}[-]", Game.GetLanguageByKey(CommonDefine.PropertyType(mountsEquip.Prop[0].id).name), mountsEquip.Prop[0].count);

            name.gameObject.SetActive(true);
            value.gameObject.SetActive(true);
        }
        else//没有装备
        {
            //隐藏属性显示标签
            name.gameObject.SetActive(false);
            value.gameObject.SetActive(false);

            // A locked empty slot shows a static lock sprite. An open empty slot shows the add
            // sprite, pulsing through TweenAlpha, but only when haveBl found fitting equipment in
            // the bag.
            if (lockBl)
            {
                iconPar.gameObject.SetActive(false);
                lockSp.gameObject.SetActive(true);
                lockSp.spriteName = "SG_UI_BGEMUP_lock";
                lockSp.GetComponent<TweenAlpha>().enabled = false;
            }
            else
            {

                lockSp.GetComponent<TweenAlpha>().enabled = true;
                if (haveBl)
                {
                    lockSp.gameObject.SetActive(true);
                }
                else
                {
                    lockSp.gameObject.SetActive(false);
                }
                iconPar.gameObject.SetActive(false);
                lockSp.spriteName = "SG_UI_BGEMInlay_Add";
            }
        }
    }

    public void SetMountEquip(MountBaseInfo.MountEquipData data)
    {
        // The slot number comes from the data's equipType and is what a click passes to the
        // compound window.
        pos = (int)data.equipType;
        
        PlayerBagProxy proxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        CommonDefine common = new CommonDefine();
        // Computed once up front because two of the branches below test it.
        bool MountEquipContent = common.MountEquipContent(data.equip.ItemID, 1);

        // Branches are checked in order and the first match wins: fitted; then owned with lvBl;
        // then content, lvBl and money met; then content and money met without lvBl; otherwise
        // nothing is shown. Example: openBl false, item count 0, content true, money met and lvBl
        // false land on the fourth branch, which shows the Add1 sprite.
        if (data.openBl)
        {
            addSp.gameObject.SetActive(false);

            SanGuo.DB.Item Item = DBStore.instance.getItem(data.equip.ItemID);

            lockSp.gameObject.SetActive(false);//装备不上锁

            go = Game.GetResourceManager().GetIconByKey(go, data.equip.ItemID, IconType.MountEquipIcon, 10, IconSize.Thick);
            go.transform.parent = iconPar;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.GetComponent<BoxCollider>().enabled = false;
            iconPar.gameObject.SetActive(true);//显示装备

            // Every branch sets the same click handler, so even an empty cell opens the compound
            // window.
            UIEventListener.Get(gameObject).onClick = MSGClickMountEquip;
        }
        else if (proxy.GetItemCountByID(data.equip.ItemID) != 0 && data.lvBl)
        {
            addSp.gameObject.SetActive(true);//显示增加精灵
            addSp.GetComponent<UISprite>().spriteName = "SG_UI_BGEMInlay_Add";

            iconPar.gameObject.SetActive(false);//不显示装备

            UIEventListener.Get(gameObject).onClick = MSGClickMountEquip;
        }
        else if (MountEquipContent && data.lvBl && EquipMoney(data.moneyDic))
        {
            addSp.gameObject.SetActive(true);
            addSp.GetComponent<UISprite>().spriteName = "SG_UI_BGEMInlay_Add";
            iconPar.gameObject.SetActive(false);

            UIEventListener.Get(gameObject).onClick = MSGClickMountEquip;
        }
        else if (MountEquipContent && EquipMoney(data.moneyDic))//如果装备材料和铜板满足
        {
            addSp.gameObject.SetActive(true);//显示增加精灵框
            addSp.GetComponent<UISprite>().spriteName = "SG_UI_BGEMInlay_Add1";
            iconPar.gameObject.SetActive(false);//不显示装备

            UIEventListener.Get(gameObject).onClick = MSGClickMountEquip;
        }
        else
        {
            addSp.gameObject.SetActive(false);//不显示增加精灵框
            iconPar.gameObject.SetActive(false);
            UIEventListener.Get(gameObject).onClick = MSGClickMountEquip;
        }
    }

    public bool EquipMoney(Dictionary<int, int> money)
    {
        // Starts true, so an empty cost dictionary counts as met.
        bool isSatisfied = true;
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        
        foreach (KeyValuePair<int, int> item in money)
        {
            // Each key is cast to a coin type and its value is the amount required; the first
            // currency the player can't cover stops the loop with false.
            if(!player.PlayerInfoCheck((ErrorCodeWnd.CoinType)item.Key, item.Value))
            {
                isSatisfied = false;
                break;
            }
        }
        
        return isSatisfied;
    }

    public void SetMountEquipIcon(MountBaseInfo.MountEquipData data)
    {
    }

    private void ShowEquipIcon(int tid)
    {
        SanGuo.DB.Item Item = DBStore.instance.getItem(tid);

        go = Game.GetResourceManager().GetIconByKey(go, tid, IconType.MountEquipIcon, 10, IconSize.Thick);
        go.transform.parent = iconPar;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.GetComponent<BoxCollider>().enabled = false;
        iconPar.gameObject.SetActive(true);
    }

    private void ShowAddSpr(bool opEquip, bool opcCompound, bool opLevel, bool opMoney)
    {
        if (opEquip)
        {
            iconPar.gameObject.SetActive(true);
            addSp.gameObject.SetActive(false);
        }
        else if (opcCompound)
        {
            iconPar.gameObject.SetActive(false);
            addSp.gameObject.SetActive(true);
        }
        else if (opLevel)
        {
            iconPar.gameObject.SetActive(false);
            addSp.gameObject.SetActive(true);
        }
        else if (opMoney)
        {
            iconPar.gameObject.SetActive(false);
            addSp.gameObject.SetActive(true);
        }
        else
        {
            iconPar.gameObject.SetActive(false);
            addSp.gameObject.SetActive(true);
        }
    }

    public void MSGClickMountEquip(GameObject go)
    {
        // Opens the compound window with this cell's pos as the argument, whichever state the cell
        // is showing.
        Game.GetUIManager().OpenWnd(EquipCompoundWnd.NAME, true, true, pos, EUILayer.MaxLayer);
    }
}
