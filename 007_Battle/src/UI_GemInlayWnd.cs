/*
 * Lets the player choose a gem from the bag for one slot of one hero's equipment. SetGemInlay
 * records the hero, equipment part and slot, copies that equipment's slot list, and calls
 * SortGemItem. SortGemItem collects the bag's gems, sorts them and hands the list to the wrap
 * content, which calls InitHeroData for each row it shows. A row click runs MSGGemInlayItem, which
 * checks the job and duplicate properties against the copied slots before sending the insert
 * request, so SetGemInlay must run first.
 */
using UnityEngine;
using CALNEREN.Patterns;
using System.Collections.Generic;
using SanGuo.DB;

public class UI_GemInlayWnd: MonoBehaviour {

    public UI_GemInlayMain inlayMain;
    public UI_GemInlayItem inlayItem;
    public UIGrid itemGrid;
    public GameObject dischargeBtn;
    public GameObject close;
    /// <summary>
    /// Gem tid for each slot of the chosen equipment, indexed by slot position; 0 marks an empty
    /// slot.
    /// </summary>
    List<uint> gem= new List<uint>();
    ulong heroid;
    int pos;
    int equipId;
    int gemid;
    int primaryGemId;
    public PUIWrapContent wrapContent;

    /// <summary>
    /// Sorted bag gems; a row's index in the wrap content is an index into this list.
    /// </summary>
    List<Gem> gems;
    // Use this for initialization
    void Start () {
        UIEventListener.Get(close).onClick = MSGClose;
        UIEventListener.Get(dischargeBtn).onClick = MSGDischarge;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 显示宝石镶嵌
    /// </summary>
    /// <param name="heroid">武将id</param>
    /// <param name="tid">主宝石tid</param>
    /// <param name="pos">宝石位置</param>
    /// <param name="equipId">装备部位</param>
    public void SetGemInlay(ulong heroid,int tid,int pos,int equipId)
    {
        gameObject.SetActive(true);
        primaryGemId = tid;
        this.equipId = equipId;
        this.heroid = heroid;
        this.pos = pos;
        gemid = tid;
        gem.Clear();
        // get 真正的武将信息
        HeroProxy Hproxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;

        // hero info
        HeroBaseInfo hbinfo = Hproxy.getHeroBaseInfo(heroid);

        EquipmentBaseInfo info = hbinfo.equipBaseInfo[equipId];

        // A copy of the slot list, so later work on gem leaves info.gem as it is.
        gem = new List<uint>(info.gem);
        SortGemItem(tid);

        if (tid != 0)
        {
            dischargeBtn.SetActive(true);
        }
        else
        {
            dischargeBtn.SetActive(false);
        }


    }

    /// <summary>
    /// Each bag entry of item type 5 is added once, except the one whose key equals tid, so the gem
    /// already in the slot is left out of the list.
    /// </summary>
    void SortGemItem(int tid)
    {
        //主宝石
        gems = new List<Gem>();
        PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        foreach (var v in bag.packItems)
        {
            if (v.Value.clientInfo.ItemType == 5 && (int)v.Key != tid)
            {
                Gem gs = DBStore.instance.getGem((int)v.Key);
                gems.Add(gs);
            }
          }
        //排序
        gems.Sort(SortGem);
        
        NewShowGemInlayItemList(gems);

    }

    /// <summary>
    /// Higher level comes first, then lower PropID. Example: a Level 4 gem sorts before a Level 2
    /// gem; two Level 3 gems with PropID 2 and 5 give -1, so PropID 2 comes first.
    /// </summary>
    int SortGem(Gem a, Gem b)
    {
        int value = 0;
        if(a.Level>b.Level)
        {
            value = -1;
        }
        else if (a.Level < b.Level)
        {
            value = 1;
        }
        else
        {
            if(a.PropID>b.PropID)
            {
                value =1;
            }
            else if(a.PropID<b.PropID)
            {
                value = -1;
            }
            else
            {
                value = 0;
            }
        }
        return value;
    }



    /// <summary>
    /// 展示武将所持有宝石
    /// </summary>
    /// <param name="gems"></param>
    void NewShowGemInlayItemList(List<Gem> gems)
    {
        wrapContent.maxNum = gems.Count;
        wrapContent.first = 0;
        wrapContent.updateItemCallback = InitHeroData;
        wrapContent.clickCallback = MSGGemInlayItem;
        wrapContent.Reset(false);

        // With 6 or fewer gems the scroll view is turned off; with 7 or more it can scroll.
        if (wrapContent.maxNum <= 6)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    void InitHeroData(GameObject item, int index)
    {
        item.name = index.ToString();
        item.GetComponent<UI_GemInlayItem>().SetGemInlayItemData(gems[index].ID,false);
        UIEventListener.Get(item).onClick = MSGGemInlayItem;

    }

    void MSGGemInlayItem(GameObject go)
    {
        int tid = go.GetComponent<UI_GemInlayItem>().tid;
        Gem selected = DBStore.instance.getGem(tid);
        Hero hero = DBStore.instance.getHero((int)heroid);
            // A gem whose UseJob lacks the hero's job is refused with a notice, and nothing is
            // sent.
            if(!selected.UseJob.Contains(hero.Job))
            {
            Facade.Instance.SendNotification(1114117,
                                                      Game.GetLanguageByKeyValue("GemUI0000014", new object[] {
                                                          Game.GetLanguageByKey(DBStore.instance.getItem(tid).ItemName)}));
            return;
        }
        //检查是否有相同宝石
        for (int i = 0; i < gem.Count; i++)
        {
            // Empty slots (0) and this slot are skipped; any other set gem with the same PropID blocks the insert.
            if (i != pos && gem[i] != 0)
            {
                Gem g = DBStore.instance.getGem((int)gem[i]);
                if (g.PropID == selected.PropID)
                {
                    string name = CommonDefine.PropertyType(selected.PropID).name;
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000074", new object[] {Game.GetLanguageByKey(name) }));
                    return;
                }
            }


        }
        
            


        // The window hides as soon as the request is sent, before any reply comes back.
        gemid = tid;
        gameObject.SetActive(false);
        EquipmentProxy.SendEquipGemInsert(heroid, equipId, pos, gemid);
    }


    void MSGDischarge(GameObject go)
    {
        // Only the display changes: the main panel shows the empty state, the list is rebuilt with
        // no exclusion, and no request is sent. gemid is 0 here, so the button is hidden.
        gemid = 0;
        inlayMain.SetGemInlayMain(gemid);
        SortGemItem(gemid);
        if (gemid != 0)
        {
            dischargeBtn.SetActive(true);
        }
        else
        {
            dischargeBtn.SetActive(false);
        }


    }
    void MSGClose(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
