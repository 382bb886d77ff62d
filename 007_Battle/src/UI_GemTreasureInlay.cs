/*
 * Shows one equipment piece of a hero with its gem slots and routes slot clicks.
 * SetGemTreasureInlayData notes whether the bag holds any gem, stores the hero, part and equipment
 * tid, and draws the equipment icon. It then sets up each UI_EquipGem slot and its UI_GemInfo
 * label, treating slots beyond the equipment's slot list as locked. MSGGem then acts on the
 * clicked slot: a set gem is removed by an insert request with 0, an empty open slot opens
 * UI_GemInlayWnd, and a locked slot shows its unlock bonus.
 */
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;

public class UI_GemTreasureInlay : MonoBehaviour {
    public UILabel fighting;
    public UI_EquipGem[] gem;
    //扣设置窗口
    public UI_GemInlayWnd inlayWnd;
    public UI_GemUpgrade gemUpgradeWnd;
    /// <summary>
    /// 我的宝石 唯一入口
    /// </summary>
    public GameObject myGemBtn;
    public GameObject operationPar;
    public GameObject gemUpgrade;
    public GameObject gemReplace;
    //显示宝石信息
    public UI_GemInfo[] gemInfo;
    public Transform icon;
    //去除gem选中样式
    public GameObject bg;
    ulong heroid;
    //使用部位
    int part;
    int tid;
    int equipid;
    int gemid;
    int gemTid;
    /// <summary>
    /// Copied from the last clicked slot's bl; MSGGemUpgrade does nothing while it is false.
    /// </summary>
    bool gemUpgradeBl;
    /// <summary>
    /// True when the bag holds at least one item of type 5; it is passed to every slot and checked
    /// before the inlay window opens.
    /// </summary>
    bool gemInlay;
    GameObject go;
    // Use this for initialization
    void Start () {
        UIEventListener.Get(gemUpgrade).onClick = MSGGemUpgrade;
        UIEventListener.Get(gemReplace).onClick = MSGGemInlay;
        UIEventListener.Get(bg).onClick = CloseOperation;
        UIEventListener.Get(myGemBtn).onClick = MSGMyGem;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Each time the panel is shown, the operation popup and the upgrade window are hidden and the
    /// slot highlights are cleared.
    /// </summary>
    void OnEnable()
    {
        CloseOperation(null);
        gemUpgradeWnd.gameObject.SetActive(false);
    }
    public void SetGemTreasureInlayData(EquipmentBaseInfo info,ulong uid,int fighting,bool refreshBl=false)
    {
        //如果武将没有宝石
        gemInlay = false;
        PlayerBagProxy bag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        foreach (var v in bag.packItems)
        {
            if (v.Value.clientInfo.ItemType == 5)
            {
                gemInlay = true;
            }
        }
        gemUpgradeWnd.gameObject.SetActive(false);
        CloseOperation(null);
        heroid = uid;
        part = info.pos;
        tid = info.tid;
        this.fighting.text = info.equipFighing.ToString();
        ShowEquip(info.tid);
        // Example: with 3 slot widgets and info.gem.Count 2, slots 0 and 1 are open and get
        // gemLock true. Slot 2 is locked, gets gemLock false, and its label shows the hint for
        // index 2.
        for(int i=0;i<gem.Length;i++)
        {
            if (i < info.gem.Count)
            {
                if (info.gem[i] != 0)
                {
                    // upgradeBl is true when the gem has a nonzero CombineResult, and it is also
                    // true for an empty open slot.
                    if(DBStore.instance.getItem((int)info.gem[i]).CombineResult!=0)
                    {
                        ShowGemItem(i, (int)info.gem[i], true, i, true);
                    }
                    else
                    {
                        ShowGemItem(i, (int)info.gem[i], true, i,false);
                    }
                    
                }
                else
                {
                    ShowGemItem(i, (int)info.gem[i], true, i, true);
                }
                ShowGemItemLabel(i, (int)info.gem[i], true);
                gem[i].GetComponent<BoxCollider>().enabled = true;
                gem[i].gemLock = true;
                UIEventListener.Get(gem[i].gameObject).onClick = MSGGem;
            }
            else
            {
                gem[i].gemLock = false;
                gem[i].GetComponent<BoxCollider>().enabled = true;
                ShowGemItem(i, 0, false, i, false);
                // The slot index is passed as tid so UI_GemInfo can pick the unlock text for that
                // index.
                ShowGemItemLabel(i, i, false);
                UIEventListener.Get(gem[i].gameObject).onClick = MSGGem;
            }
        }
    }

    void ShowEquip(int tid)
    {
        go = Game.GetResourceManager().GetIconByKey(go, tid, IconType.EquipIcon, 10, IconSize.Thick);
        go.GetComponent<UIIconManager>().IconFrame.gameObject.SetActive(false);
        go.GetComponent<UIIconManager>().IconBg.gameObject.SetActive(false);
        go.GetComponent<BoxCollider>().enabled = false;
        go.transform.parent = icon.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
    }
    void ShowGemItem(int i,int tid,bool bl,int pos,bool upgradeBl)
    {
       
        gem[i].SetGemItem(tid,pos,bl,upgradeBl,gemInlay);
    }

    /// <summary>
    /// 设置胆囊上方的信息
    /// </summary>
    /// <param name="i"></param>
    /// <param name="tid"></param>
    /// <param name="bl"></param>
    void ShowGemItemLabel(int i,int tid,bool bl)
    {
        gemInfo[i].SetGemItemInfo(tid,bl);
    }





    void MSGGem(GameObject go)
    {
        for(int i=0;i<gem.Length;i++)
        {
            gem[i].CheckedBg(false);
        }
        //移除宝石
        if (go.GetComponent<UI_EquipGem>().tid != 0)
        {
            // Sending tid 0 for the slot's position asks for its gem to be taken out.
            EquipmentProxy.SendEquipGemInsert(heroid, part, go.GetComponent<UI_EquipGem>().pos, 0);
            
        }
        else if (go.GetComponent<UI_EquipGem>().gemLock)
        {
            // With no gem in the bag, a notice is shown instead of the selection window.
            if (gemInlay)
            {
                inlayWnd.SetGemInlay(heroid, 0, go.GetComponent<UI_EquipGem>().pos, part);
            }
            else
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000057"));
            }
           
        }
        else
        {
            // Locked slot hint. For equipment of Part 5, EquipBase rows 18, 19 and 20 give the
            // bonus for positions 0, 1 and 2; for other parts, rows 21, 22 and 23 do. The second
            // argument is the position plus one. Example: position 1 on a Part 5 item sends row
            // 19's value with "2".
            if (go.GetComponent<UI_EquipGem>().pos == 0)
            {
                if (DBStore.instance.getEquip(tid).Part == 5)
                {
                    int value = DBStore.instance.getEquipBase(18).Value;
                     Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+" + value.ToString() ,"1"}));
                }
                else
                {
                    int value=DBStore.instance.getEquipBase(21).Value;
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+" + value.ToString(), "1" }));
                }
                
            }
            if (go.GetComponent<UI_EquipGem>().pos == 1)
            {
                if (DBStore.instance.getEquip(tid).Part == 5)
                {
                    int value = DBStore.instance.getEquipBase(19).Value;
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+" + value.ToString() ,"2"}));
                }
                else
                {
                    int value = DBStore.instance.getEquipBase(22).Value;
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+" + value.ToString(), "2" }));
                }
                
            }
            if (go.GetComponent<UI_EquipGem>().pos == 2)
            {
                if (DBStore.instance.getEquip(tid).Part == 5)
                {
                    int value = DBStore.instance.getEquipBase(20).Value;
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+" + value.ToString(), "3" }));
                }
                else
                {
                    int value = DBStore.instance.getEquipBase(23).Value;
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKeyValue("GemUI0000004", new object[] { "+" + value.ToString(), "3" }));
                }
            }

        }

        gemUpgradeBl= go.GetComponent<UI_EquipGem>().bl;

    }

    void MSGGemInlay(GameObject go)
    {
        // gemTid is passed as the current gem and gemid as the slot position, following the
        // parameter order of SetGemInlay.
        inlayWnd.SetGemInlay(heroid, gemTid, gemid, part);
        CloseOperation(null);
    }

    public void MSGGemUpgrade(GameObject go)
    {
        if (!gemUpgradeBl)
        {
            return;
        }
        gemUpgradeWnd.SetUpgradeData(gemTid,heroid, part, gemid);
        CloseOperation(null);
    }

    /// <summary>
    /// Reopens the upgrade window with values given by the caller instead of the stored fields.
    /// </summary>
    public void RefreshGemUpgrade(ulong heroid,int gemTid,int gemindex,int part)
    {
        gemUpgradeWnd.SetUpgradeData(gemTid, heroid, part, gemindex);
        CloseOperation(null);
    }

    /// <summary>
    /// Takes a GameObject so it can serve as the bg click handler; it is also called with null.
    /// </summary>
    void CloseOperation(GameObject go)
    {
        operationPar.gameObject.SetActive(false);
        for (int i = 0; i < gem.Length; i++)
        {
            gem[i].CheckedBg(false);
        }
    }

    void MSGMyGem(GameObject go)
    {
        // The static bag state is set before OpenWnd, so it is already GEM_ITEMS when the bag
        // window opens.
        PackageWndComponent.buttonState = PackageWndComponent.ButtonState.GEM_ITEMS;
        Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME, true, true, null, EUILayer.MaxLayer);
    
    }
}
