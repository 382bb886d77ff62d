/*
 * Picks which piece of equipment goes into one slot of a mount. SetMountEquipInlay opens the
 * popup, stores the mount and slot, and records the currently fitted piece in both equipTid and
 * equipTidEd. It also sets the slot title and the level tip and builds the candidate list.
 * Clicking a candidate or the discharge button changes only equipTidEd. Selecting a candidate or
 * closing then compares equipTidEd with equipTid and sends an unmount request for the old piece
 * when it was replaced or removed. The candidate list is kept in the mounts field and drawn on
 * demand by the wrap content through InitHeroData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Model;
using CALNEREN.Patterns;
using CALNEREN.Controller.Commands;

public class UI_MountEquipInlayWnd : MonoBehaviour
{
    public UI_GemInlayMain inlayMain;
    public UI_GemInlayItem inlayItem;
    public UIGrid itemGrid;
    public UIScrollView itemView;

    public GameObject dischargeBtn;
    public GameObject close;
    public UILabel name;
    public UILabel tip;

    /// <summary>
    /// Slot number 1 to 6 that this popup edits; it titles the popup and filters bag items by slot.
    /// </summary>
    private int pos;
    /// <summary>
    /// equipTid is the piece fitted when the popup opened and stays fixed until the next open;
    /// equipTidEd is the current choice, with 0 meaning removed.
    /// </summary>
    private int equipTid;
    private int equipTidEd;

    private int mountTid;

    public PUIWrapContent wrapContent;
    /// <summary>
    /// Candidates for the slot in display order; InitHeroData indexes into it, so it must be the
    /// same list whose count was given to the wrap content.
    /// </summary>
    private List<SanGuo.DB.MountsEquip> mounts;

	void Start ()
    {
        UIEventListener.Get(close).onClick = MSGClose;
        UIEventListener.Get(dischargeBtn).onClick = MSGDisCharge;
	}
	
	void Update ()
    {
	
	}

    public void SetMountEquipInlay(int mouttid, int equiptid, int pos)
    {
        gameObject.SetActive(true);

        mountTid = mouttid;

        this.pos = pos;
        equipTidEd = equiptid;
        equipTid = equiptid;

        inlayMain.SetGemInlayMain(equiptid);

        SortMountEquipItem(equiptid, pos);

        // Nothing is fitted when equiptid is 0, so there is nothing to discharge.
        if (equiptid != 0)
        {
            dischargeBtn.SetActive(true);
        }
        else
        {
            dischargeBtn.SetActive(false);
        }

        // Each slot number selects its own localized part name, which is inserted into a common
        // title template; any other value leaves the old title.
        switch (pos)
        {
            case 1:
                name.text = Game.GetLanguageByKeyValue("MountsUI00000021", Game.GetLanguageByKey("MountsUI00000023"));
                break;
            case 2:
                name.text = Game.GetLanguageByKeyValue("MountsUI00000021", Game.GetLanguageByKey("MountsUI00000024"));
                break;
            case 3:
                name.text = Game.GetLanguageByKeyValue("MountsUI00000021", Game.GetLanguageByKey("MountsUI00000025"));
                break;
            case 4:
                name.text = Game.GetLanguageByKeyValue("MountsUI00000021", Game.GetLanguageByKey("MountsUI00000026"));
                break;
            case 5:
                name.text = Game.GetLanguageByKeyValue("MountsUI00000021", Game.GetLanguageByKey("MountsUI00000027"));
                break;
            case 6:
                name.text = Game.GetLanguageByKeyValue("MountsUI00000021", Game.GetLanguageByKey("MountsUI00000028"));
                break;
        }

        // The tip carries the mount's MaxLevel, the same limit checked again when a candidate is
        // clicked.
        tip.text = Game.GetLanguageByKeyValue("MountsUI00000012", DBStore.instance.getMounts(mountTid).MaxLevel);
    }

    /// <summary>
    /// Unlike the opening call, this leaves equipTid untouched, so the popup still remembers what
    /// was fitted at open time.
    /// </summary>
    private void RefreshMountEquipInlay(int tid, int pos)
    {
        this.pos = pos;
        equipTidEd = tid;
        SortMountEquipItem(tid, pos);
        if (tid != 0)
        {
            dischargeBtn.SetActive(true);
        }
        else
        {
            dischargeBtn.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    private void SortMountEquipItem(int tid, int pos)
    {
        mounts = new List<SanGuo.DB.MountsEquip>();
        PlayerBagProxy playerBag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

        // Keeps bag items of type 6 whose mounts-equip record is for this slot, and skips the
        // piece given in tid so the current choice is not offered again. Every type-6 bag key is
        // expected to have a MountsEquip record.
        foreach (KeyValuePair<uint, PlayerBagProxy.PackItem> item in playerBag.packItems)
        {
            if (item.Value.clientInfo.ItemType == 6)
            {
                SanGuo.DB.MountsEquip mountsEquip = DBStore.instance.getMountsEquip((int)item.Key);
                if (mountsEquip.slot == pos && (int)item.Key != tid)
                {
                    mounts.Add(mountsEquip);
                }
            }
        }

        mounts.Sort(SortMountEquip);

        NewShowMountEquipInlayItemList(mounts);
    }

    /// <summary>
    /// Returns b minus a, which gives descending ItemSequence: with a at 5 and b at 9 it returns 4,
    /// so b is placed first.
    /// </summary>
    private int SortMountEquip(SanGuo.DB.MountsEquip a, SanGuo.DB.MountsEquip b)
    {
        return DBStore.instance.getItem(b.ID).ItemSequence - DBStore.instance.getItem(a.ID).ItemSequence;
    }

    private void NewShowMountEquipInlayItemList(List<SanGuo.DB.MountsEquip> mount)
    {
        // The wrap content asks for rows on demand; maxNum bounds the index passed to
        // InitHeroData, and Reset redraws from the first entry.
        wrapContent.maxNum = mount.Count;
        wrapContent.first = 0;
        wrapContent.updateItemCallback = InitHeroData;
        wrapContent.clickCallback = MSGMountInlayItem;
        wrapContent.Reset(false);

        // Six or fewer entries fit without scrolling, so dragging is turned off.
        if (wrapContent.maxNum <= 6)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    private void InitHeroData(GameObject item, int index)
    {
        // Rows are recycled, so the name, data and click handler are set again each time a row
        // gets a new index.
        item.name = index.ToString();
        item.GetComponent<UI_GemInlayItem>().SetMountEquipInlayItemData(mounts[index].ID, false);

        UIEventListener.Get(item).onClick = MSGMountInlayItem;
    }

    private void ShowMountInlayItemList(List<SanGuo.DB.MountsEquip> mount)
    {
        BetterList<Transform> childList = itemGrid.GetChildList();
        foreach (Transform item in childList)
        {
            item.parent = null;
            GameObject.Destroy(item.gameObject);
        }


        itemView.SetDragAmount(0, 0, false);

        for (int i = 0; i < mount.Count; i++)
        {
            GameObject item = UnityEngine.Object.Instantiate(inlayItem.gameObject) as GameObject;
            item.transform.parent = itemGrid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.GetComponent<UI_GemInlayItem>().SetInlayItemData(mount[i].ID, false);

            UIEventListener.Get(item).onClick = MSGMountInlayItem;
            item.SetActive(true);
        }

        itemGrid.repositionNow = true;
    }

    private void MSGMountInlayItem(GameObject go)
    {
        // The clicked row's component holds the equipment tid set when the row was filled.
        int tid = go.GetComponent<UI_GemInlayItem>().tid;


        // Equipment above the mount's MaxLevel is refused: a sound plays, a notification carries
        // the max-level message, and the choice and window stay as they were.
        if (DBStore.instance.getMountsEquip(tid).Level > DBStore.instance.getMounts(mountTid).MaxLevel)
        {
            Game.GetAudioManager().PlayUIAudio(1002, 0);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("MountsUI00000012", string.Format("{0}", DBStore.instance.getMounts(mountTid).MaxLevel)));
            return;
        }

        Game.GetAudioManager().PlayUIAudio(1001, 0);

        // Records the click as the new choice and rebuilds the list without it; the window is
        // hidden again a few lines later.
        RefreshMountEquipInlay(tid, pos);

        if (tid != 0)
        {
            dischargeBtn.SetActive(true);
        }
        else
        {
            dischargeBtn.SetActive(false);
        }

        gameObject.SetActive(false);

        // Both branches reduce to one rule: when a piece was fitted at open time (equipTid not 0)
        // and the choice now differs, an unmount request for that piece is sent. Example: opened
        // with 3001 fitted, picking 3002 sends unmount for 3001. Only the unmount request is sent
        // here.
        if (equipTidEd == 0)
        {
            if (equipTid != 0)
            {
                MountProxy.SendReqUnMount(equipTid);
            }
        }
        else
        {
            if (equipTidEd != equipTid && equipTid != 0)
            {
                MountProxy.SendReqUnMount(equipTid);
            }
        }
    }

    private void MSGDisCharge(GameObject go)
    {
        // Only marks the slot as emptied and relists every fitting piece; the unmount request is
        // sent later, by close or by a candidate click.
        RefreshMountEquipInlay(0, pos);
        dischargeBtn.SetActive(false);
    }

    private void MSGClose(GameObject go)
    {
        gameObject.SetActive(false);
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        // Same unmount rule as a candidate click, so closing after a discharge still sends the
        // unmount for the piece fitted at open time.
        if (equipTidEd == 0)
        {
            if (equipTid != 0)
            {
                MountProxy.SendReqUnMount(equipTid);
            }
        }
        else
        {
            if (equipTidEd != equipTid && equipTid != 0)
            {
                MountProxy.SendReqUnMount(equipTid);
            }
        }
    }
}
