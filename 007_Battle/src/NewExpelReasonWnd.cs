/*
 * Dialog for expelling a guild member with one of four reasons. SetExpelData resets the choice to
 * reason 4, fills in the member's name, position and a contribution figure, and shows the dialog.
 * Clicking a reason button sets type from that button's GameObject name and dims the other
 * reasons. The expel button sends GuildProxy an operation for the stored uid with that type and
 * hides the dialog; cancel and the background only hide it.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class NewExpelReasonWnd : MonoBehaviour 
{
    public UILabel name;                                    // 被开除者名称
    public UILabel office;                                  // 被开除者官职
    public UILabel value;                                   // 被开除者贡献
    public GameObject reason1;
    public GameObject reason2;
    public GameObject reason3;
    public GameObject reason4;
    public GameObject cancelBtn;
    public GameObject expelBtn;
    public GameObject bg;
    private uint uid;
    /// <summary>
    /// Chosen reason, 1 to 4, sent as the fifth argument of the expel operation.
    /// </summary>
    private byte type = 4;

	// Use this for initialization
    void Start()
    {
        UIEventListener.Get(reason1).onClick = MSGType;
        UIEventListener.Get(reason2).onClick = MSGType;
        UIEventListener.Get(reason3).onClick = MSGType;
        UIEventListener.Get(reason4).onClick = MSGType;
        UIEventListener.Get(cancelBtn).onClick = MSGClose;
        UIEventListener.Get(bg).onClick = MSGClose;
        UIEventListener.Get(expelBtn).onClick = MSGExpel;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="info"></param>
    public void SetExpelData(GuildProxy.GuildMemberInfo.GuildMemberData info)
    {
        // Resets the reason on each opening, so a choice made for an earlier member isn't carried
        // over.
        type = 4;
        Reason1(false);
        Reason2(false);
        Reason3(false);
        Reason4(true);
        gameObject.SetActive(true);
        uid = info.serverInfo.uid;
        name.text = Game.GetLanguageByKey("GuildHallUI0068", info.serverInfo.name);
        office.text = Game.GetLanguageByKey("GuildHallUI0069", Game.GetLanguageByKey(DBStore.instance.getGuildMember((int)info.serverInfo.oposition).PositionName));
        long times = (long)(Game.GetTimeManager().serverTime - info.serverInfo.offline_time);
        // times is the number of seconds since the member went offline, compared with a day count
        // read from guild base row 48. With a value of 3 the limit is 259200 seconds: at or past
        // it the contribution shows 0, otherwise it shows league_gong times that value.
        if (times >= 86400 * int.Parse(DBStore.instance.getGuildBase(48).Value))
        {
            value.text = Game.GetLanguageByKey("GuildHallUI0070", 0);
        }
        else
        {
            value.text = Game.GetLanguageByKey("GuildHallUI0070", info.serverInfo.league_gong * int.Parse(DBStore.instance.getGuildBase(48).Value));
        }
        // The contribution text is set, but its label is then hidden.
        value.gameObject.SetActive(false);
    }

    // 选择类型
    private void MSGType(GameObject go)
    {
        // A button name that is not a byte makes TryParse store 0. No case matches 0, so the
        // highlights stay as they were and type is 0.
        byte.TryParse(go.name, out type);
        switch(type)
        {
            case 1:
            {
                Reason1(true);
                Reason2(false);
                Reason3(false);
                Reason4(false);
            }
            break;
            case 2:
            {
                Reason1(false);
                Reason2(true);
                Reason3(false);
                Reason4(false);
            }
            break;
            case 3:
            {
                Reason1(false);
                Reason2(false);
                Reason3(true);
                Reason4(false);
            }
            break;
            case 4:
            {
                Reason1(false);
                Reason2(false);
                Reason3(false);
                Reason4(true);
            }
            break;
        }
    }

    private void Reason1(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<Transform>(reason1.gameObject, "Sprite").GetComponent<UISprite>();
        // The selected reason is drawn fully opaque and the rest at half alpha.
        sp.alpha = bl ? 1 : 0.5f;
    }

    private void Reason2(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<Transform>(reason2.gameObject, "Sprite").GetComponent<UISprite>();
        sp.alpha = bl ? 1 : 0.5f;
    }

    private void Reason3(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<Transform>(reason3.gameObject, "Sprite").GetComponent<UISprite>();
        sp.alpha = bl ? 1 : 0.5f;
    }

    private void Reason4(bool bl)
    {
        UISprite sp = PublicFunction.GetComponentByLocalPath<Transform>(reason4.gameObject, "Sprite").GetComponent<UISprite>();
        sp.alpha = bl ? 1 : 0.5f;
    }

    // 关闭按钮
    void MSGClose(UnityEngine.GameObject go)
    {
        gameObject.SetActive(false);
    }

    // 开除成员
    private void MSGExpel(UnityEngine.GameObject go)
    {
        GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // Sends operation code 3 for the stored uid, with the reason as the fifth argument.
        gp.SenReqGuildLeaderOP(uid, 3, null, 0, type, null);
        gameObject.SetActive(false);
    }
}
