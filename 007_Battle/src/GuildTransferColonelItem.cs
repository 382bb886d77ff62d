/*
 * Fills one guild member row for the transfer list and, when its button is clicked, sends
 * GuildProxy a leader operation for that member. SetTransferColonelItem stores the member's uid,
 * fills the name, VIP, power and position widgets, wires the button and activates the row. The
 * click handler reads that stored uid, so SetTransferColonelItem must run before any click.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;

public class GuildTransferColonelItem : MonoBehaviour 
{
    public UILabel name;                    // 名字
    public UISprite vip;                    // vip
    public UISprite one;                    // vip1
    public UISprite two;                    // vip2
    public UILabel lv;                      // 等级
    public UILabel fight;                   // 战斗力
    public UILabel oposition;               // 官职
    public GameObject affirmBtn;
    private uint uid;

    // Use this for initialization
    void Start () 
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 公会成员信息
    /// </summary>
    /// <param name="info"></param>
    public void SetTransferColonelItem(GuildProxy.GuildMemberInfo.GuildMemberData info)
    {
        uid = info.serverInfo.uid;
        SetName(info.serverInfo.name);
        SetVip((int)info.serverInfo.vipLevel);
        SetFight((int)info.serverInfo.battlePower);
        SetOposition((int)info.serverInfo.oposition);
        SetTleaderBtn();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 设置名字
    /// </summary>
    /// <param name="name"></param>
    private void SetName(string name)
    {
        // this.name is the UILabel field, which hides the inherited Object.name string.
        this.name.text = string.Format("[b]{0}[-]", name);
    }

    /// <summary>
    /// 设置Vip
    /// </summary>
    /// <param name="value"></param>
    private void SetVip(int value)
    {
        // VIP 0 hides the badge and both of the one and two sprites. Otherwise
        // CommonDefine.VipNumSp gives the sprite names: a one-entry list shows only the first
        // sprite, and any other count fills both.
        if (value == 0)
        {
            vip.gameObject.SetActive(false);
            one.gameObject.SetActive(false);
            two.gameObject.SetActive(false);
        }
        else
        {
            vip.gameObject.SetActive(true);
            List<string> vipValue = CommonDefine.VipNumSp(value);
            if (vipValue.Count != 1)
            {
                one.spriteName = vipValue[0];
                two.spriteName = vipValue[1];
                one.gameObject.SetActive(true);
                two.gameObject.SetActive(true);
            }
            else
            {
                one.spriteName = vipValue[0];
                one.gameObject.SetActive(true);
                two.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置战斗力
    /// </summary>
    /// <param name="value"></param>
    private void SetFight(int value)
    {
        fight.text = string.Format("[b]{0}[-]", value);
    }

    /// <summary>
    /// 设置官职
    /// </summary>
    private void SetOposition(int value)
    {
        // The position number selects a guild member table row, whose PositionName is a language
        // key turned into display text.
        oposition.text = Game.GetLanguageByKey(DBStore.instance.getGuildMember(value).PositionName);
    }

    /// <summary>
    /// 设置团长按钮事件
    /// </summary>
    private void SetTleaderBtn()
    {
        // Assigning with = replaces any earlier handler, so refilling a reused row doesn't stack
        // click handlers.
        UIEventListener.Get(affirmBtn).onClick = MSGTleader;
    }
    /// <summary>
    /// 团长操作
    /// </summary>
    /// <param name="go"></param>
    private void MSGTleader(UnityEngine.GameObject go)
    {
        GuildProxy gp = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // Sends operation code 5 for the stored uid, with the other arguments null or zero.
        gp.SenReqGuildLeaderOP(uid, 5, null, 0, 0, null);
    }
}
