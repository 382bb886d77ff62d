/*
 * Builds the arena rules and rank-reward help list once from localized strings, choosing a row
 * prefab by how many comma-separated parts each string has, and adds the rows to a UITable.
 * InitData also rebuilds a per-RankShow grouping of arena reward rows on every call through
 * SetArenaReward. isDataInitFinished keeps later InitData calls from adding the rows again, and
 * closing only hides the panel, so rows already built stay in the table.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;

public class ArenaAskMore : MonoBehaviour {
	/// <summary>
	/// The table.
	/// </summary>
	public UITable m_table;
	/// <summary>
	/// The label item.
	/// </summary>
	public GameObject m_labelItem;
	/// <summary>
	/// The rank ward item.
	/// </summary>
	public GameObject m_rankWardItem;
	/// <summary>
	/// The rank ward tip item.
	/// </summary>
	public GameObject m_rankWardTipItem;
	/// <summary>
	/// The divided.
	/// </summary>
	public GameObject m_divided;
	/// <summary>
	/// The m_list.
	/// </summary>
	private List<GameObject> m_list = new List<GameObject>();
    //竞技场奖励表
    private Dictionary<int, List<ArenaReward>> arenaRewardDic = new Dictionary<int, List<ArenaReward>>();
    /// <summary>
    /// The is data init finished.
    /// </summary>
	private bool isDataInitFinished = false;
	
    public void InitData()
    {
        SetArenaReward();
        if (!this.isDataInitFinished)
        {
            int index = 0;
            // i runs 0 to 31, so index runs 2 to 33 and the keys read are ArenaRule2 through
            // ArenaRule33.
            for (int i = 0; i < 32; i++)
            {
                 index = i + 2;
                 string value = Game.GetLanguageByKey("ArenaRule" + index);

                // The part count picks the layout: 1 part is a plain label, 3 parts a rank,
                // reputation and item row, 4 parts two tip and value pairs; a string with 2 or
                // more than 4 parts adds nothing. Example: "A,B,C" splits into 3 parts and fills
                // Rank, Reputation and Item.
                string[] array = value.Split(',');
                if (array.Length == 1)
                {
                    // At indexes 10, 21 and 32 a divider is added before the label.
                    if (index == 10 || index == 21 || index == 32)
                    {
                        GameObject div = NGUITools.AddChild(m_table.gameObject, m_divided);
                        div.SetActive(true);
                    }
                    GameObject item = NGUITools.AddChild(m_table.gameObject, m_labelItem);
                    item.SetActive(true);

                    UILabel label = item.GetComponent<UILabel>();
                    if (index == 2 || index == 10 || index == 12 || index == 20 || index == 27)
                    {
                        label.fontSize = 24;
                        label.color = Color.white;
                    }
                    // Indexes 12, 20 and 27 are centered and get no trailing divider; every other
                    // single-part entry gets a divider added right after its label.
                    if (index == 12 || index == 20 || index == 27)
                    {
                        label.alignment = NGUIText.Alignment.Center;
                    }
                    else
                    {
                        GameObject div = NGUITools.AddChild(m_table.gameObject, m_divided);
                        div.SetActive(true);
                    }

                    label.text = value;
                    m_list.Add(item);
                }
                else if (array.Length == 3)
                {
                    GameObject item = NGUITools.AddChild(m_table.gameObject, m_rankWardItem);
                    item.SetActive(true);

                    Transform effectItem = item.transform;
                    getLabel(effectItem, "Rank").text = array[0];
                    getLabel(effectItem, "Reputation").text = "[b]" + array[1];
                    getLabel(effectItem, "Item").text = "[b]" + array[2];
                    m_list.Add(item);
                }
                else if (array.Length == 4)
                {
                    GameObject item = NGUITools.AddChild(m_table.gameObject, m_rankWardTipItem);
                    item.SetActive(true);
                    Transform effectItem = item.transform;
                    getLabel(effectItem, "Tip_1").text = array[0];
                    getLabel(effectItem, "Value_1").text = "[b]" + array[1];
                    getLabel(effectItem, "Tip_2").text = "[b]" + array[2];
                    getLabel(effectItem, "Value_2").text = "[b]" + array[3];

                    m_list.Add(item);

                }
            }
            // Positions all the rows added above in one pass, after every child exists.
            m_table.Reposition();
            this.isDataInitFinished = true;
        }
          
    }

    private void SetArenaReward()
    {
        arenaRewardDic = new Dictionary<int, List<ArenaReward>>();
        foreach (KeyValuePair<int, ArenaReward> de in DBStore.instance.ArenaRewardDic())
        {
            // Rows with RankShow 0 are left out; the rest are grouped into one list per RankShow
            // value, in the order the DB dictionary enumerates them.
            if (de.Value.RankShow != 0)
            {
                if (arenaRewardDic.ContainsKey(de.Value.RankShow))
                    arenaRewardDic[de.Value.RankShow].Add(de.Value);
                else
                    arenaRewardDic.Add(de.Value.RankShow, new List<ArenaReward> { de.Value });
            }
        }

    }

    private UILabel getLabel(Transform t, string childName)
    {
        // Requires the named child to exist; if it is missing, Find returns null and this line
        // throws.
        return t.Find(childName).gameObject.GetComponent<UILabel>();
    }
	/// <summary>
	/// Raises the close event.
	/// </summary>
	public void OnClickClose (){
		Game.GetAudioManager().PlayUIAudio(700007,0);
		this.gameObject.SetActive(false);
	}
}
