/*
 * One skill button in the manual skill bar. It fills its icon and anger cost from the skill table
 * and changes colours and overlays when the owning BattleManualUI asks. It reports clicks back to
 * that owner by index.
 */
using UnityEngine;
using SanGuo.DB;

public class BattleManualSkillItem : MonoBehaviour {
    public UISprite m_selfSprite;
	public UISprite m_icon;
	public UILabel m_angerLabel;
	public GameObject m_cannot;
    public GameObject m_angerSprite;

    private BattleManualUI.SkillItem m_skillItem;
    private int m_idx;
	private BattleManualUI m_battleManualUI;

    void Start()
    {
        // Clicks that arrive before InitBySkillId has set the owner are ignored by OnClickMe.
        UIEventListener.Get(gameObject).onClick = OnClickMe;
    }

    public void InitBySkillId(BattleManualUI.SkillItem item,int idx, BattleManualUI battleManualUI)
	{
        m_skillItem = item;
        m_idx = idx;
		m_battleManualUI = battleManualUI;
        Skill skill = DBStore.instance.getSkill((int)m_skillItem.skillId);
		if (skill!=null) 
		{
			// The icon is left unchanged if the skill or its atlas is not found; the anger label
			// is set either way.
			UIAtlas atlas = Game.GetResourceManager().GetIconAtlasByKey(skill.Icon);
			if (atlas!=null) 
			{
				m_icon.atlas = atlas;
				m_icon.spriteName = skill.Icon;
			}
		}
		// [b] is NGUI's bold markup, so the anger cost shows in bold.
		m_angerLabel.text = string.Format("[b]{0}" , item.anger);
	}

    public void SetAngerValueColor(Color clr)
	{
		m_angerLabel.color = clr;
	}
	public void SetAngerIconColor(Color clr)
	{
		m_icon.color = clr;
	}
	public void SetDie(bool isDie)
	{
		// A dead skill tints both icon and frame black. Otherwise both are reset to white, which
		// also clears an earlier no-anger icon tint.
		Color clr = isDie? Color.black: Color.white;
		m_icon.color = clr;
		m_selfSprite.color = clr;
        m_icon.color = clr;
        }
    public void SetAngerActive(bool isActive)
    {
        m_angerSprite.SetActive(isActive);
    }
    public void SetCanNot(bool isCannot)
    {
        m_cannot.SetActive(isCannot);
    }
    public void OnClickMe(GameObject go)
	{
		if (m_battleManualUI!=null) 
		{
			
			m_battleManualUI.OnClickIdx(m_idx);
		}
    }
}
