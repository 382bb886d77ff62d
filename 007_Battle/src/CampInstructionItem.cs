/*
 * Fills one row of a camp or guild instruction list. ShowItem writes a rank caption and reward
 * rows. ShowGuildItem picks a layout from the data's type and fills titles, a long text block or
 * reward rows. Both reward paths put each reward's count on the row's child named "Label" and hand
 * its child named "Icon" to ShowIcon. ShowIcon reuses or fetches an icon and fits it under that
 * slot.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
public class CampInstructionItem : MonoBehaviour
{
    public UILabel m_rank;
    public UISprite m_background;

    /// <summary>
    /// Each child of this table is one reward row, so the child count caps how many rewards can
    /// appear; extra rewards are not displayed.
    /// </summary>
    public UITable m_table;
    public UILabel m_center;
    public UILabel m_right;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// rankList must hold at least one entry, and only its first and last entries are read; in camp
    /// mode only the first is used.
    /// </summary>
    public void ShowItem(bool iscamp, List<int> rankList, List<IDCount> itemRew)
    {
        if (iscamp)
        {
            m_rank.text = string.Format(Game.GetLanguageByKey("CampUI00000053"), rankList[0]);
        }
        else
        {
            // A range is shown only when the last entry is nonzero and differs from the first: [4,
            // 10] gives "4-10", [3, 3] gives "3".
            string gxTemp = rankList[0].ToString();
            if (rankList[rankList.Count - 1] != 0 && rankList[0] != rankList[rankList.Count - 1])
            {
                gxTemp += "-";
                gxTemp += rankList[rankList.Count - 1].ToString();
            }

            m_rank.text = string.Format(Game.GetLanguageByKey("CampUI00000053"), gxTemp);
            // A last entry of 0 replaces the caption built above with the second text key, passing
            // the first entry minus one; [11, 0] passes 10.
            if (rankList[rankList.Count - 1] == 0)
            {
                m_rank.text = string.Format(Game.GetLanguageByKey("CampUI00000054"), rankList[0] - 1);
            }
        }


        // Rows past the reward count are hidden, so a reused item does not keep showing the rows it
        // showed before.
        for (int i = 0; i < m_table.transform.childCount; i++)
        {
            if (i < itemRew.Count)
            {
                GameObject go = m_table.transform.GetChild(i).gameObject;
                go.SetActive(true);
                GameObject lable = PublicFunction.FindChildByNameInTager(go, "Label");
                if (lable != null)
                {
                    lable.GetComponent<UILabel>().text="[b]"+ itemRew[i].count.ToString()+"X";
                }
                GameObject m_icon = PublicFunction.FindChildByNameInTager(go, "Icon");
                if (m_icon != null)
                {
                    ShowIcon(m_icon, itemRew[i].id, IconType.ItemIcon, itemRew[i].count);
                }
            }
            else
            {
                m_table.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Rows were just shown or hidden, so the table must lay them out again or hidden rows
        // would leave gaps.
        m_table.Reposition();
    }

    /// <summary>
    /// Looks under iconPar for a child already named "IconPrefab(Clone)" and passes it to the
    /// resource manager, otherwise passes null. If several children match, the last one found is
    /// the one kept.
    /// </summary>
    void ShowIcon(GameObject iconPar,int heroId,IconType iconType,int count)
    {

        GameObject icon = null;
        Transform curTransform = iconPar.transform;

        bool hasIcon = false;
        for (int i = 0; i < curTransform.childCount; i++)
        {
            GameObject go = curTransform.GetChild(i).gameObject;
            if (go.name == "IconPrefab(Clone)")
            {
                icon = Game.GetResourceManager().GetIconByKey(go,heroId,iconType,4,IconSize.Fine);
                hasIcon = true;
            }
        }
        if (!hasIcon)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 4, IconSize.Fine);
        }


        if (icon != null)
        {
            // Turning the collider off keeps the icon from taking NGUI touch events meant for the
            // row.
            BoxCollider bc = icon.GetComponent<BoxCollider>();
            if (bc != null)
            {
                bc.enabled = false;
            }
            Transform t = icon.transform;
            t.parent = iconPar.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = new Vector3(0.3f, 0.3f, 0.3f);

            // Giving the icon this fixed name lets the next ShowIcon call on the same slot find it
            // and pass it back in.
            icon.name = "IconPrefab(Clone)";
        }

    }

	public void  ShowGuildItem(CampInstructionWndComp.GuildData data)
	{
		// Types 1 and 6 fill reward rows, types 2 to 4 set three titles with different font sizes,
		// and type 5 turns the rank label into a wide text block. Any other type changes nothing.
		switch(data.type)
		{
		case 1:
			m_rank.text = "[b]"+data.rankStr;
			for (int i = 0; i < m_table.transform.childCount; i++)
        	{
            	if (i < data.reward.Count)
            	{
                	GameObject go = m_table.transform.GetChild(i).gameObject;
                	go.SetActive(true);
                	GameObject lable = PublicFunction.FindChildByNameInTager(go, "Label");
                	if (lable != null)
                	{
                    	lable.GetComponent<UILabel>().text="[b]"+ data.reward[i].count.ToString()+"X";
                	}
                	GameObject m_icon = PublicFunction.FindChildByNameInTager(go, "Icon");
                	if (m_icon != null)
                	{
						ShowIcon(m_icon, data.reward[i].id, IconType.ItemIcon, data.reward[i].count);
                	}
            	}
        	}

        	m_table.Reposition();
			// alphaZero chooses between a fully transparent background and one at 0.75 alpha.
			m_background.alpha=data.alphaZero?0:0.75f;
			break;
		case 2:
			// Types 2, 3 and 4 read three titles, so titles needs at least three entries for them.
			m_rank.text = "[b]"+data.titles[0];
			m_center.text = "[b]"+data.titles[1];
			m_right.text = "[b]"+data.titles[2];
			m_background.alpha=data.alphaZero?0:0.75f;
			
			m_background.alpha=data.alphaZero?0:0.75f;
			break;
		case 3:
			m_rank.text = "[b]"+data.titles[0];
			m_center.text = "[b]"+data.titles[1];
			m_right.text = "[b]"+data.titles[2];
			
			m_rank.fontSize=20;
			m_center.fontSize=20;
			m_right.fontSize=20;
			break;
		case 4:
			m_rank.text = "[b]"+data.titles[0];
			m_center.text = "[b]"+data.titles[1];
			m_center.fontSize=26;
			m_right.text = "[b]"+data.titles[2];
			break;
		case 5:
			// The shift is applied to the label's current position, so every call with type 5
			// moves it another 30 units left.
			m_rank.transform.localPosition=new Vector3(m_rank.transform.localPosition.x-30f,m_rank.transform.localPosition.y,0);
			m_rank.pivot=UIWidget.Pivot.TopLeft;
			m_rank.overflowMethod=UILabel.Overflow.ResizeHeight;
			m_rank.width=580;
			m_rank.text = data.rankStr;
			m_rank.spacingY=7;
			break;
		case 6:
			m_rank.text = "[b]"+data.titles[0];
			m_center.text = "[b]"+data.titles[1];
			for (int i = 0; i < m_table.transform.childCount; i++)
        	{
            	if (i < data.reward.Count)
            	{
                	GameObject go = m_table.transform.GetChild(i).gameObject;
                	go.SetActive(true);
                	GameObject lable = PublicFunction.FindChildByNameInTager(go, "Label");
                	if (lable != null)
                	{
                    	lable.GetComponent<UILabel>().text="[b]"+ data.reward[i].count.ToString()+"X";
                	}
                	GameObject m_icon = PublicFunction.FindChildByNameInTager(go, "Icon");
                	if (m_icon != null)
                	{
						ShowIcon(m_icon, data.reward[i].id, IconType.ItemIcon, data.reward[i].count);
                	}
            	}
        	}

        	m_table.Reposition();
			m_background.alpha=data.alphaZero?0:0.75f;
			break;
		}
	}
}
