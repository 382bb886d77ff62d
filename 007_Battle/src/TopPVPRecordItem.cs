/*
 * Fills one arena fight-log row. Init takes a log entry and the owning record window, shows the
 * opponent's level, name and avatar, then works out the age text and the rank-change badge from
 * the log. The avatar object is found or created under m_icon and renamed, so a later Init on the
 * same row reuses it. handleTimeStamp and handleAboutResult read logdata and selfIsAttacker, so
 * Init must set those before calling them. The see-result button is wired in Start and requests
 * the fight report by the log's index.
 */
using System;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class TopPVPRecordItem : MonoBehaviour {

    public UISprite          m_resMask;

    public UILabel           m_UpDownLabel;
    public UISprite          m_UpDownMask;

    public UISprite           m_icon;

    public UILabel m_lv;

    public UILabel m_name;

    public UILabel            m_timeTip;
    public GameObject         m_seeresult;

    TopPVPRecordWndComponent recordComp;

    TopArenaProxy.FightLogData logdata = new TopArenaProxy.FightLogData();

    GameObject                m_iconObj;

    bool                      selfIsAttacker;



    void Start()
    {
        // Start registers the click handler once per component, and Init can run many times on the
        // same row without touching it.
        UIEventListener.Get(m_seeresult).onClick = ClickSeeResult;
    }

    public void Init( TopArenaProxy.FightLogData data, TopPVPRecordWndComponent comp )
    {
        // logdata is read later by handleAboutResult and ClickSeeResult, so it must be set before
        // either runs.
        logdata       = data;
        recordComp    = comp;

        PlayerProxy pp = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);

        //加标记判断自己是不是攻方
       

        selfIsAttacker = data.fightLog.byBeAttack == 1?true:false;


        m_lv.text     = string.Format("[b]Lv.{0}",data.showInfo.level);
        m_name.text = string.Format("[b]{0}",data.showInfo.roleName);

        // needInit records whether a child named BtnIcon already exists under m_icon. If several
        // children match, the last one found is used.
        bool     needInit = false;
        GameObject iconZone = null;
        Transform headIconTransform  = m_icon.transform;
        // 查找
        for (int i = 0;i<headIconTransform.childCount;i++)
        {
            GameObject iconObj = headIconTransform.GetChild(i).gameObject;
            if(iconObj.name == "BtnIcon")
            {
                iconZone = Game.GetResourceManager().GetIconByKey(iconObj,(int)data.showInfo.avatarId,IconType.HeroIcon,10,IconSize.Thick);
                needInit = true;
            }
        }

        // 前查不到的话 新创建
        if(!needInit)
        {
            iconZone = Game.GetResourceManager().GetIconByKey(iconZone, (int)data.showInfo.avatarId, IconType.HeroIcon, 10, IconSize.Thick);
        }

        // 不管父节点是谁 都设置
        iconZone.transform.parent = m_icon.transform;
        iconZone.transform.localPosition = Vector3.zero;
        iconZone.transform.localScale = Vector3.one;
        // Renaming the object to BtnIcon lets the search loop above find it when Init runs again
        // on this row.
        iconZone.name = "BtnIcon";

        // 记录头像根节点
        m_iconObj = iconZone;

        // 设置菊花
        if ( m_iconObj != null )
        {
            // The placeholder sprite is hidden once the real avatar is in place, and the avatar's
            // collider is turned off so the avatar itself is not clickable.
            m_icon.enabled = false;

            BoxCollider boxCollider = m_iconObj.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                boxCollider.enabled = false;
            }

            m_iconObj.GetComponent<UIIconManager>().SetPlayerIcon((int)data.showInfo.avatarId, data.showInfo.campTitle);

            // 孙子图片的节点 设置
            Transform iconTransform  = m_iconObj.transform;
            iconTransform.parent = m_icon.gameObject.transform;
            iconTransform.localPosition = Vector3.zero;
            iconTransform.localRotation = Quaternion.identity;
            // This 0.7 scale overrides the Vector3.one set earlier, so the avatar ends at 70% of
            // its prefab size.
            iconTransform.localScale    = Vector3.one * 0.7f;
        }

        //结果处理
        handleTimeStamp( data.fightLog.dwTime );

        // Only byWin equal to 1 counts as a win; any other value is treated as a loss.
        bool resultBool = data.fightLog.byWin == 1 ? true : false;

        handleAboutResult ( resultBool );
    }

    private void handleTimeStamp( UInt64 timeStamp )
    {
        // Elapsed seconds between server time and the log time. Both values are cast to long so
        // the subtraction stays signed: a log stamped later than the current server time gives a
        // negative age, which falls through to the last branch.
        long timeNow     = (long)Game.GetTimeManager().serverTime - (long)timeStamp;
        string showStr   = string.Empty;

        GameObject TrueBtn = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject,"SeeRecord").gameObject;

        // The SeeRecord button is shown only while the log's age does not exceed the number stored
        // as text in arena base entry 16. int.Parse throws if that text is not a number.
        if( timeNow > int.Parse( SanGuo.DB.DBStore.instance.getArenaBase( 16 ).Value) )
        {
            TrueBtn.gameObject.SetActive(false);
        }
        else
        {
            TrueBtn.gameObject.SetActive(true);
        }

        // Integer division floors each unit. For example, 90000 seconds shows 1 day and 7200 shows
        // 2 hours, while exactly 3600 fails the strict hour test and shows 60 minutes.
        if (timeNow > 24 * 3600)
        {
            showStr = string.Format("{0}{1}", (timeNow /(24*3600)),Game.GetLanguageByKey("Arena00000028"));
        }
        else if (timeNow > 3600)
        {
            showStr = string.Format("{0}{1}", (timeNow / 3600 ),Game.GetLanguageByKey("Arena00000027"));
        }
        else if (timeNow > 60 )
        {
            showStr = string.Format("{0}{1}", (timeNow / 60 ),Game.GetLanguageByKey("Arena00000026"));
        }
        else
        {
            // An age of sixty seconds or less, or a negative one, shows a single localized text
            // with no number.
            showStr = string.Format("{0}", Game.GetLanguageByKey("Arena00000036"));
        }

        m_timeTip.text=string.Format("[b]{0}",showStr);
    }

    private void handleAboutResult( bool result )
    {
        uint absnum = 0;
        long tempnum=0;

        absnum = (uint)Mathf.Abs(logdata.showInfo.arenaZoneRank - logdata.showInfo.arenaZoneRank);

        // A win always shows the green up badge with the absolute value of dwRank.
        if (result)
        { 
            //排名上升

            //上升变绿 下降变红

            m_UpDownMask.gameObject.SetActive(true);

            m_UpDownLabel.color = result ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);

            m_UpDownMask.spriteName = result ? "SG_UI_BPVP_Up" : "SG_UI_BPVP_Down";


            tempnum = Math.Abs(logdata.fightLog.dwRank);

            m_UpDownLabel.text = string.Format("[b]{0}", tempnum);

            
       }
       else
        {
                // On a loss, the red down badge appears only when selfIsAttacker is false, that
                // is, when byBeAttack was not 1. Otherwise the badge is hidden and the label is
                // emptied.
                if (!selfIsAttacker)
                {
                    //排名上升

                    //上升变绿 下降变红
                    m_UpDownMask.gameObject.SetActive(true);

                    m_UpDownLabel.color = result ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);

                    m_UpDownMask.spriteName = result ? "SG_UI_BPVP_Up" : "SG_UI_BPVP_Down";


                    tempnum = Math.Abs(logdata.fightLog.dwRank);

                    m_UpDownLabel.text = string.Format("[b]{0}", tempnum);


                }
                else
                {
                    m_UpDownMask.gameObject.SetActive(false);

                    m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);

                }
                

        }

        // A dwRank of zero hides the badge whatever the result, overriding both branches above.
        if (logdata.fightLog.dwRank == 0)
        {
            m_UpDownMask.gameObject.SetActive(false);

            m_UpDownLabel.text = string.Format("[b]{0}", string.Empty);
        }

        // The result mark and this row's own background sprite switch between win and loss art, so
        // the row GameObject must carry a UISprite.
        m_resMask.spriteName = result ? "SG_UI_BPVP_Win" : "SG_UI_BPVP_Lose";
        this.gameObject.GetComponent<UISprite>().spriteName = result ? "SG_UI_BARMY_bar" : "SG_UI_BPVP_LoseBK";
    }

    public void ClickSeeResult(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);

        // The report is requested by the log's dwIndex, cast to uint.
        TopArenaProxy.SendReqTopArenaFightReport((uint)logdata.fightLog.dwIndex);

    }
}
