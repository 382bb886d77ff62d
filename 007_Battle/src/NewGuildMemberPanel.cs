/*
 * Pop-up of actions on one guild member: set as deputy head, set back to member, expel, or hand
 * over the leader role. SetGuildMemberData opens it. That call stores the target and the viewer's
 * lobby data, rebinds the four buttons, and lets SetBtnPos choose which buttons show, where they
 * sit and how tall the background is. The deputy and member actions send a GuildProxy request
 * directly, while expel and transfer pass the target on to a confirmation window.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Interfaces;

public class NewGuildMemberPanel : MonoBehaviour
{
    public NewExpelReasonWnd affirmWnd;
    public NewTwoAffirmWnd affirmTwoWnd;
    public UILabel name;
    public GameObject deputyHeadBtn;
    public GameObject memberBtn;
    public GameObject expelBtn;
    public GameObject transferBtn;
    public UISprite bg;
    public GameObject close;
    /// <summary>
    /// Button slots from top to bottom, used by SetBtnPos. h1 is the background height when only
    /// expel shows; h2 is used when two or three buttons show.
    /// </summary>
    Vector3 pos1 = new Vector3(0, 66, 0);
    Vector3 pos2 = new Vector3(0, -10, 0);
    Vector3 pos3 = new Vector3(0, -90, 0);
    Vector3 pos4 = new Vector3(0, -170, 0);
    int h1 = 170;
    int h2 = 310;
    int h3 = 400;
    GuildLobbyData mdata;
    /// <summary>
    /// Target member's uid, set each time the panel opens. SetBtnPos compares it with each deputy's
    /// tuid, and the action handlers send it.
    /// </summary>
    ulong uid;
    GuildProxy.GuildMemberInfo.GuildMemberData minfo;
    void Start()
    {
        UIEventListener.Get(close).onClick = MSGClose;
    }

    void Update()
    {

    }

    public void SetGuildMemberData(GuildProxy.GuildMemberInfo.GuildMemberData info, string name, ulong uid, GuildLobbyData data)
    {
        minfo = info;
        mdata = data;
        this.gameObject.SetActive(true);
        this.uid = uid;
        this.name.text = string.Format("[b]{0}[-]", name);
        UIEventListener.Get(deputyHeadBtn).onClick = MSGDeputyHead;//设置副团长
        UIEventListener.Get(memberBtn).onClick = MSGMember;//设置成员
        UIEventListener.Get(expelBtn).onClick = MSGExpel;//开除成员
        UIEventListener.Get(transferBtn).onClick = MSGTransfer;//传位团长
        SetBtnPos();
    }

    /// <summary>
    /// Without mdata.colonel, only expel shows. With it, a target listed in tleaders gets member,
    /// expel and transfer. Other targets get deputy and expel, unless the deputy count has reached
    /// the cap in guild base row 79, in which case only expel shows. For example, with a cap of 2,
    /// two deputies and a target not among them, expel shows alone at pos1 with height h1.
    /// </summary>
    void SetBtnPos()
    {
        if (mdata.colonel)
        {
            if (mdata.serverInfo.tleaders.Count > 0)
            {
                if (mdata.serverInfo.tleaders.Count >= int.Parse(DBStore.instance.getGuildBase(79).Value))
                {
                    bool hasp = false;
                    // Scans every deputy for the target's uid; only a flag is set, so repeated
                    // entries change nothing.
                    for (int i = 0; i < mdata.serverInfo.tleaders.Count; i++)
                    {
                        if (mdata.serverInfo.tleaders[i].tuid == uid)
                        {
                            hasp = true;
                        }
                    }
                    if (hasp)
                    {
                        deputyHeadBtn.gameObject.SetActive(false);
                        memberBtn.gameObject.SetActive(true);
                        expelBtn.gameObject.SetActive(true);
                        transferBtn.gameObject.SetActive(true);
                        memberBtn.transform.localPosition = pos1;
                        expelBtn.transform.localPosition = pos2;
                        transferBtn.transform.localPosition = pos3;
                        bg.SetDimensions(265, h2);
                    }
                    else
                    {
                        deputyHeadBtn.gameObject.SetActive(false);
                        memberBtn.gameObject.SetActive(false);
                        expelBtn.gameObject.SetActive(true);
                        transferBtn.gameObject.SetActive(false);
                        expelBtn.transform.localPosition = pos1; ;
                        bg.SetDimensions(265, h1);
                    }
                }
                else
                {
                    bool hasp = false;
                    for (int i = 0; i < mdata.serverInfo.tleaders.Count; i++)
                    {
                        if (mdata.serverInfo.tleaders[i].tuid == uid)
                        {
                            hasp = true;
                        }
                    }
                    if (hasp)
                    {
                        deputyHeadBtn.gameObject.SetActive(false);
                        memberBtn.gameObject.SetActive(true);
                        expelBtn.gameObject.SetActive(true);
                        transferBtn.gameObject.SetActive(true);
                        memberBtn.transform.localPosition = pos1;
                        expelBtn.transform.localPosition = pos2;
                        transferBtn.transform.localPosition = pos3;
                        bg.SetDimensions(265, h2);
                    }
                    else
                    {
                        deputyHeadBtn.gameObject.SetActive(true);
                        memberBtn.gameObject.SetActive(false);
                        expelBtn.gameObject.SetActive(true);
                        transferBtn.gameObject.SetActive(false);
                        deputyHeadBtn.transform.localPosition = pos1;
                        expelBtn.transform.localPosition = pos2;
                        bg.SetDimensions(265, h2);
                    }
                }
            }
            else
            {
                // With no deputies at all, the cap check is skipped and setting a deputy is
                // offered.
                deputyHeadBtn.gameObject.SetActive(true);
                memberBtn.gameObject.SetActive(false);
                expelBtn.gameObject.SetActive(true);
                transferBtn.gameObject.SetActive(false);
                deputyHeadBtn.transform.localPosition = pos1;
                expelBtn.transform.localPosition = pos2;
                bg.SetDimensions(265, h2);
            }
        }
        else
        {
            deputyHeadBtn.gameObject.SetActive(false);
            memberBtn.gameObject.SetActive(false);
            expelBtn.gameObject.SetActive(true);
            transferBtn.gameObject.SetActive(false);
            expelBtn.transform.localPosition = pos1;
            bg.SetDimensions(265, h1);
        }
    }

    /// <summary>
    /// Sends operation 4 for this uid, cast to uint for the request; the panel stays open.
    /// </summary>
    void MSGDeputyHead(GameObject go)//设置副团长
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy reqProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        reqProxy.SenReqGuildLeaderOP((uint)uid, 4);
    }

    /// <summary>
    /// Sends operation 4 for this uid as well; the panel stays open.
    /// </summary>
    void MSGMember(GameObject go)//设置成员
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy reqProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        reqProxy.SenReqGuildLeaderOP((uint)uid, 4);
    }

    /// <summary>
    /// A viewer with tleader set needs permission entry 2; otherwise a notification is sent and the
    /// panel stays open. On success, the expel confirmation window gets the full member data and
    /// this panel hides.
    /// </summary>
    void MSGExpel(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        if (proxy.lobbyGuildInfo.tleader && !proxy.lobbyGuildInfo.tleaderPermissionDic[2])
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("PermissionTag007"));
            return;

        }
        GuildMember position = DBStore.instance.getGuildMember((int)mdata.serverInfo.oposition);
        string str = Game.GetLanguageByKey("GuildHallUI0019", Game.GetLanguageByKey(position.PositionName), position.KickCost);
        affirmWnd.SetExpelData(minfo);
        this.gameObject.SetActive(false);

    }//开除成员
    /// <summary>
    /// Opens the two-step confirmation with operation 5 and the GuildLog17 text, passing uid as an
    /// int; this panel stays open.
    /// </summary>
    void MSGTransfer(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy reqProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        affirmTwoWnd.SetAffirm(5, Game.GetLanguageByKey("GuildLog17"), (int)uid);
    }

    /// <summary>
    /// Hides only this panel; its binding in Start is the one handler set before SetGuildMemberData
    /// runs.
    /// </summary>
    void MSGClose(GameObject go)
    {

        this.gameObject.SetActive(false);
      
    }
}
