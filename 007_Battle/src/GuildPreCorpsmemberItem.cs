using SanGuo.DB;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild Pre Corpsmember Item.
/// </summary>
public class GuildPreCorpsmemberItem : MonoBehaviour
{
    /// <summary>
    /// The name.
    /// </summary>
    public UILabel name;

    /// <summary>
    /// The vip.
    /// </summary>
    public UISprite vip;

    /// <summary>
    /// One and two hold the digit sprites of the VIP level.
    /// </summary>
    public UISprite one;
    /// <summary>
    /// The two.
    /// </summary>
    public UISprite two;

    /// <summary>
    /// The lv.
    /// </summary>
    public UILabel lv;

    /// <summary>
    /// The fight.
    /// </summary>
    public UILabel fight;

    /// <summary>
    /// The oposition.
    /// </summary>
    public UILabel oposition;

    /// <summary>
    /// The uid.
    /// </summary>
    [HideInInspector]
    public uint uid;

    /// <summary>
    /// The official.
    /// </summary>
    [HideInInspector]
    public uint official;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets the new approval item.
    /// </summary>
    /// <param name="info">Info.</param>
    public void SetNewApprovalItem(GuildProxy.GuildMemberInfo.GuildMemberData info)
    {
        uid = info.serverInfo.uid;
        official = info.serverInfo.oposition;

        SetName(info.serverInfo.name,info.serverInfo.status);
        SetVip((int) info.serverInfo.vipLevel);
        SetFight((int) info.serverInfo.battlePower);
        SetOposition((int) info.serverInfo.oposition);
        SetLv((int) info.serverInfo.level);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Sets the name.
    /// </summary>
    /// <param name="name">Name.</param>
    private void SetName(string name,byte bl)
    {
        // Status 0 draws the name in the brown colour, any other status in green.
        if (bl == 0)
        {
            this.name.text = string.Format("[b][4F392C]{0}[-][-]", name);
        }
        else
        {
            this.name.text = string.Format("[b][087400]{0}[-][-]", name);
        }
    }

    /// <summary>
    /// Sets the vip.
    /// </summary>
    /// <param name="value">Value.</param>
    private void SetVip(int value)
    {
        if (value == 0)
        {
            vip.gameObject.SetActive(false);
            one.gameObject.SetActive(false);
            two.gameObject.SetActive(false);
        }
        else
        {
            vip.gameObject.SetActive(true);
            List<string> num = CommonDefine.VipNumSp(value);
            // VipNumSp returns one sprite name per digit; two entries cover levels 10 and up, so a
            // level of three digits would show only its first two.
            if (num.Count != 1)
            {
                one.spriteName = num[0];
                two.spriteName = num[1];
                one.gameObject.SetActive(true);
                two.gameObject.SetActive(true);
            }
            else
            {
                one.spriteName = num[0];
                one.gameObject.SetActive(true);
                two.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sets the fight.
    /// </summary>
    /// <param name="value">Value.</param>
    private void SetFight(int value)
    {
        fight.text = string.Format("[b]{0}[-]", value);
    }

    /// <summary>
    /// Sets the oposition.
    /// </summary>
    /// <param name="value">Value.</param>
    private void SetOposition(int value)
    {
        oposition.text = Game.GetLanguageByKey(DBStore.instance.getGuildMember(value).PositionName);
    }

    /// <summary>
    /// Sets the lv.
    /// </summary>
    /// <param name="value">Value.</param>
    private void SetLv(int value)
    {
        lv.text = string.Format("[b]Lv.{0}[-]", value);
    }
}
