using UnityEngine;

/// <summary>
/// One row in the other-guilds list, showing rank, name, leader, level and member count.
/// </summary>
public class LobbyOtherGuildItem : MonoBehaviour 
{
    public UILabel rank;
    public UILabel guildName;
    public UILabel leaderName;
    public UILabel guildLv;
    public UILabel guildNum;

    // Use this for initialization
    void Start () 
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Protocol fields are cast to int just for formatting.
    /// </summary>
    public void SetOtherGuildData(SanGuo.Protocol.NGTLeagueSummary data)
    {
        SetRank((int)data.rank);
        SetName(data.name);
        SetLeaderName(data.leaderName);
        SetLevel((int)data.level);
        SetGuildNum((int)data.count, (int)data.max_count);
    }

    /// <summary>
    /// 设置排名
    /// </summary>
    /// <param name="value"></param>
    private void SetRank(int value)
    {
        rank.text = string.Format("[b]{0}[-]", value);
    }

    /// <summary>
    /// 设置军团名称
    /// </summary>
    /// <param name="name"></param>
    private void SetName(string name)
    {
        guildName.text = string.Format("[b]{0}[-]", name);
    }

    /// <summary>
    /// 设置团长名称
    /// </summary>
    /// <param name="name"></param>
    private void SetLeaderName(string name)
    {
        leaderName.text = string.Format("[b]{0}[-]", name);
    }

    /// <summary>
    /// 设置军团等级
    /// </summary>
    /// <param name="value"></param>
    private void SetLevel(int value)
    {
        // Written as "Lv." followed by the number, e.g. Lv.7.
        guildLv.text = string.Format("[b]Lv.{0}[-]", value);
    }

    /// <summary>
    /// 设置军团人数
    /// </summary>
    /// <param name="sum"></param>
    /// <param name="maxSum"></param>
    private void SetGuildNum(int sum, int maxSum)
    {
        // Written as count/max, e.g. 18/30.
        guildNum.text = string.Format("[b]{0}/{1}[-]", sum, maxSum);
    }
}
