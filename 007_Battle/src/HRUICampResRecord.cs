/*
 * Shows a list of mine records taken from mMineDefRecordList on the shared proxy. InitData toggles
 * the empty-list background and hands the list count to SetPUIWrapContent, with InitItemData as
 * the per-row filler, which also writes each row's list index into the row's root UILabel. A click
 * on a row's Btn reads that index back, shows the searching overlay on the window component, sends
 * a match request for that record's uid and nid, and hides this window.
 */
using System;
using SanGuo;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

public class HRUICampResRecord : MonoBehaviour
{
    public HRSceneCampResWndComponent mHRSceneCampResWndComponent;
    public PUIWrapContent mWrap;
    void Start()
    {
        // The same click handler is also passed to SetPUIWrapContent in InitData, so generated
        // rows and static buttons share one name-based dispatcher.
        BoxCollider[] IcArray = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider Ic in IcArray)
        {
            UIEventListener listener = UIEventListener.Get(Ic.gameObject);
            listener.onClick = DealClickUIButton;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    public void InitData()
    {
        UILabel _NoRecord = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/BG");
        // A count of 0 or less shows the empty-list label; the wrap helper is still called with
        // that count.
        if (mHRSceneCampResWndComponent.proxy.mMineDefRecordList.Count <= 0)
        {
            _NoRecord.gameObject.SetActive(true);
        }
        else
        {
            _NoRecord.gameObject.SetActive(false);
        }
        // InitItemData fills a row from the list entry at the index it receives.
        PublicFunction.SetPUIWrapContent(mWrap, false, mHRSceneCampResWndComponent.proxy.mMineDefRecordList.Count, 3, DealClickUIButton, InitItemData);
    }

    private void InitItemData(GameObject item, int index)
    {
        // The index has to fall within mMineDefRecordList for this lookup to succeed.
        SanGuo.Protocol.STDefendRecordCampRes Res =mHRSceneCampResWndComponent.proxy.mMineDefRecordList[index];
        // The row's root label stores its index as text, and the Btn handler parses it back, so
        // this label is the only link from a clicked row to its record.
        item.GetComponent<UILabel>().text = index.ToString();
        UILabel _Name = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Name");
        UILabel _Time = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Time");
        UISprite _Spr = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Spr");
        UISprite _Camp = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Camp");

        UISprite _JinBiIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1");
        UILabel _JinBiIconName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon1/Name");
        UISprite _ZiJinIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon2");
        UILabel _ZiJinIconName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon2/Name");
        UISprite _TongLiangIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon3");
        UILabel _TongLiangIconName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon3/Name");
        UISprite _XTLIcon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon4");
        UILabel _XTLIconName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Icon4/Name");

        GetRoleCampName(_Camp, (int)Res.campid);
        string _LegionName;
        // An empty, null or 32-plus character legion name gives an empty string; otherwise the
        // name is wrapped, e.g. "Tiger" becomes "<Tiger>".
        if (string.IsNullOrEmpty(Res.legionname) || Res.legionname.Length >= 32 || Res.legionname == null || Res.legionname == string.Empty)
        {
            _LegionName = string.Empty;
        }
        else
        {
            _LegionName = string.Format("<{0}>", Res.legionname);        
        }
        _Name.text = string.Format(Game.GetLanguageByKey("CampMineTitle00016"), Res.name, _LegionName);
        // Elapsed seconds are server time minus record time, both cast to int, e.g. 1000 - 400 =
        // 600, and the time helper then formats that value.
        _Time.text = string.Format(Game.GetLanguageByKey("CampMineTitle00036"), PublicFunction.TransTimeSecondIntToStringToZheng((int)Game.GetTimeManager().serverTime - (int)Res.recordtime));
        // The first icon always shows with currency1's count, even when that count is 0, while the
        // three item slots show only when their count is above 0.
        _JinBiIcon.gameObject.SetActive(true);
        _JinBiIconName.text = string.Format("[b]×{0}", Res.currency1.count);
        if (Res.item1.count > 0)
        {
            _ZiJinIcon.gameObject.SetActive(true);
            SetPic(_ZiJinIcon.gameObject, (int)Res.item1.id);
            _ZiJinIconName.text = string.Format("[b]×{0}", Res.item1.count);
        }
        else
        {
            _ZiJinIcon.gameObject.SetActive(false);
        }
        if (Res.item2.count > 0)
        {
            _TongLiangIcon.gameObject.SetActive(true);
            SetPic(_TongLiangIcon.gameObject, (int)Res.item2.id);
            _TongLiangIconName.text = string.Format("[b]×{0}", Res.item2.count);
        }
        else
        {
            _TongLiangIcon.gameObject.SetActive(false);
        }
        if (Res.item3.count > 0)
        {
            _XTLIcon.gameObject.SetActive(true);
            SetPic(_XTLIcon.gameObject, (int)Res.item3.id);
            _XTLIconName.text = string.Format("[b]×{0}", Res.item3.count);
        }
        else
        {
            _XTLIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置图片
    /// </summary>
    private GameObject SetPic(GameObject objs, int id)
    {
        // An existing child named BtnIcon is passed to GetIconByKey, and null is passed when there
        // is none; the returned object is then reparented, placed at x -23, scaled to 0.4, renamed
        // BtnIcon so a later call finds it, and has its collider turned off so the icon takes no
        // clicks.
        bool isInstance = false;
        GameObject boj = null;
        Transform spawn = objs.transform;
        for (int i = 0; i < spawn.childCount; i++)
        {
            GameObject son = spawn.GetChild(i).gameObject;
            if (son.name == "BtnIcon")
            {
                boj = Game.GetResourceManager().GetIconByKey(son, id, IconType.GemIcon, 15, IconSize.Fine);
                isInstance = true;
            }
        }
        if (!isInstance)
        {
            boj = Game.GetResourceManager().GetIconByKey(boj, id, IconType.GemIcon, 15, IconSize.Fine);
        }
        boj.transform.parent = objs.transform;
        boj.transform.localPosition = new Vector3(-23, 0, 0);
        boj.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
        boj.name = "BtnIcon";
        boj.GetComponent<BoxCollider>().enabled = false;
        return boj;
    }

    /// <summary>
    /// 阵营名字(1.魏国2.蜀国3.吴国4.群雄)
    /// </summary>
    private void GetRoleCampName(UISprite Campe, int id)
    {
        // Ids 1 to 4 pick a flag sprite; any other id only logs a warning and leaves the sprite as
        // it was.
        switch (id)
        {
            case 1:
                Campe.spriteName = "SG_UI_BCAMP_Flag_wei";
                break;
            case 2:
                Campe.spriteName = "SG_UI_BCAMP_Flag_shu";
                break;
            case 3:
                Campe.spriteName = "SG_UI_BCAMP_Flag_wu";
                break;
            case 4:
                Campe.spriteName = "SG_UI_BCAMP_Flag_qun";
                break;
            default:
                Debug.LogWarning("阵营id 异常 ，id = " + id);
                break;
        }
    }

    /// <summary>
    /// 处理点击事件
    /// </summary>
    /// <param name="clickBtn"></param>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseRecord"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
            this.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("Btn"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);

            int num = 0;
            // TryParse sets num to 0 on failure, so an unparsable label selects the first record.
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out num);
            // findtime and the Find overlay are set on the window component before the match
            // request is sent.
            mHRSceneCampResWndComponent.findtime = 1;
            mHRSceneCampResWndComponent.FindText.text = string.Format(Game.GetLanguageByKey("LingKai1015004"));
            mHRSceneCampResWndComponent.Find.SetActive(true);
            // The proxy comes from the facade here, while the record list is still read through
            // mHRSceneCampResWndComponent.proxy.
            CampResProxy mCampResProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
            mCampResProxy.SendReqMatchMine(mHRSceneCampResWndComponent.proxy.mMineDefRecordList[num].uid, mHRSceneCampResWndComponent.proxy.mMineDefRecordList[num].nid);
            this.gameObject.SetActive(false);
        }
    }
}
