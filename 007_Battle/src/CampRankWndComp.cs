/*
 * Draws the ranking window: four camp tab buttons with their scores, a scrolling list of role
 * rows, and, when the viewed camp is the player's own, a fixed row with the player's rank.
 * ShowRank lays out the panel for either case and feeds rows to the wrap content through InitData.
 * Clicking another tab stores the camp in CampRankWnd.campID, clears that window's response flags
 * and sends fresh requests. The responses come back through CampRankWnd, which calls ShowRank
 * again. isclick blocks further clicks until then.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Protocol;
using CALNEREN.Interfaces;

public class CampRankWndComp : MonoBehaviour
{
	public UIPanel m_panel;
    public UISprite m_background;
    public GameObject m_close;
    public GameObject m_weibtn;
    public GameObject m_shubtn;
    public GameObject m_wubtn;
    public GameObject m_qunbtn;
    public GameObject m_mine;
    public PUIWrapContent m_puiwrap;

    /// <summary>
    /// Set while a camp switch waits for its data; ShowRank clears it.
    /// </summary>
    private bool isclick = false ;
    private int actid;
    /// <summary>
    /// Assigned only when the player's own camp is shown; InitData compares each row against it.
    /// </summary>
    private uint userID;

    private int campID;//当前查看的阵营id

    List<NGRoleScore> itemsData = new List<NGRoleScore>();

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(m_weibtn).onClick = OnClickChangeCamp;
        UIEventListener.Get(m_shubtn).onClick = OnClickChangeCamp;
        UIEventListener.Get(m_wubtn).onClick = OnClickChangeCamp;
        UIEventListener.Get(m_qunbtn).onClick = OnClickChangeCamp;
    }
    /// <summary>
    /// 显示排行榜
    /// </summary>
    /// <param name="rankinfo"></param>
    public void ShowRank(int actID,List<NGRoleScore> rankinfo ,List<NGCampScore> campinfo,int camptype)
    {
        actid = actID;
        isclick = false;
        itemsData = rankinfo;
        // Sorting by campId ascending decides which score goes to which button: the smallest
        // campId goes to m_weibtn, the next to m_shubtn, and so on.
        campinfo.Sort(CompareListAct);
       
        // Scores are written only when exactly four camps are returned.
        if (campinfo != null && campinfo.Count == 4)
        {
            m_weibtn.GetComponent<CampRankBtn>().Init(actID,campinfo[0].score);
            m_shubtn.GetComponent<CampRankBtn>().Init(actID,campinfo[1].score);
            m_wubtn.GetComponent<CampRankBtn>().Init(actID,campinfo[2].score);
            m_qunbtn.GetComponent<CampRankBtn>().Init(actID,campinfo[3].score);
        }

        PlayerProxy playerProxy = (PlayerProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        // From here on, this field holds the player's camp, while camptype is the camp being
        // viewed.
        campID = playerProxy.playerBaseInfo.campID ;
        int count =0;
        if (camptype == campID)
        {
            // The own camp gets a shorter list with the player's row below it. Other camps get a
            // taller list. The 4 or 5 set here is passed to the wrap content together with that
            // layout.
            count = 4;
            userID = playerProxy.playerBaseInfo.userID;
            m_background.SetRect(0,0,501,367);
            m_background.transform.localPosition = new Vector3(0,-282,0);
            m_panel.SetRect(0,0,505,352);
            m_panel.transform.parent.transform.localPosition = new Vector3(0,-99,0);
            m_mine.SetActive(true);
            CampProxy campProxy = (CampProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(CampProxy.NAME);
            NGRoleScore selfrank = new NGRoleScore();
            selfrank.roleId = userID;
            selfrank.score = campProxy.mCampActSelfRank.score;
            selfrank.roleName = playerProxy.playerBaseInfo.name;
            // The self row passes isleader true, which gives it the highlighted background.
            m_mine.GetComponent<CampRankItem>().ShowItem(actID,selfrank ,(int)campProxy.mCampActSelfRank.rank,true);
        }
        else
        {
            count = 5;
            m_background.SetRect(0,0,501,442);
            m_background.transform.localPosition = new Vector3(0,-282,0);
            m_panel.transform.parent.transform.localPosition = new Vector3(0,-61,0);
            m_panel.SetRect(0,0,505,428);
            m_mine.SetActive(false);
        }
        PublicFunction.SetPUIWrapContent(m_puiwrap, false, rankinfo.Count, count, null, InitData, 0);

        //初始化选择的阵营
        switch (camptype)
        {
            case 1: 
                m_weibtn.GetComponent<CampRankBtn>().ChangeClickState(true);
                m_shubtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_wubtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_qunbtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                break;
            case 2: 
                m_weibtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_shubtn.GetComponent<CampRankBtn>().ChangeClickState(true);
                m_wubtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_qunbtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                break;
            case 3: 
                m_weibtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_shubtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_wubtn.GetComponent<CampRankBtn>().ChangeClickState(true);
                m_qunbtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                break;
            case 4: 
                m_weibtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_shubtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_wubtn.GetComponent<CampRankBtn>().ChangeClickState(false);
                m_qunbtn.GetComponent<CampRankBtn>().ChangeClickState(true);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Sorts ascending by campId, because the first argument b is compared against the second.
    /// </summary>
    private int CompareListAct(NGCampScore b, NGCampScore a)
    {
        return b.campId.CompareTo(a.campId);
    }
    private void InitData( GameObject obj ,int index)
    {
       
        // index is zero-based, so the row's rank is index+1; index 0, for example, gets the rank-1
        // medal. If userID is 0 and a row's roleId is also 0, neither branch runs and that row is
        // not refreshed.
        if(userID != 0 && userID ==itemsData[index].roleId)
        {
          obj.GetComponent<CampRankItem>().ShowItem(actid , itemsData[index] , index+1 ,true);
        }
        else if(userID != itemsData[index].roleId)
        {
           obj.GetComponent<CampRankItem>().ShowItem(actid , itemsData[index] , index+1 ,false);
        }
    }
    /// <summary>
    /// 切换排行
    /// </summary>
    /// <param name="obj"></param>
    void OnClickChangeCamp(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        if (!isclick)
        {
            int camp = 0;
            // The camp ID is parsed from the button's GameObject name; a non-numeric name yields
            // 0.
            int.TryParse(obj.name , out camp);
            // Clicking the tab that is already shown does nothing.
            if(CampRankWnd.campID != camp)
            {
                isclick = true;
                CampRankWnd.campID = camp;
                CampRankWnd camprankwnd =((CampRankWnd)CALNEREN.Patterns.Facade.Instance.RetrieveMediator(CampRankWnd.NAME));
                camprankwnd.mCampRankBack = false;
                camprankwnd.mRoleRankBack = false;
                camprankwnd.mSelfRankBack = false;
                CampProxy campProxy = (CampProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(CampProxy.NAME);
                // The self rank is requested only for the player's own camp, which matches what
                // WndOpenJudge waits for.
                if (camp ==campID)
                {
                    campProxy.SendReqCampActSelfRank((ushort)actid);
                }
                campProxy.SendActRoleRank(actid ,(uint)camp);
                campProxy.SendActCampRank(actid , (uint)camp);
            }
           
        }   
    }
}
