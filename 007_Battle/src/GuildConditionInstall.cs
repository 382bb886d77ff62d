/*
 * Lets buttons step two counters, each kept between 1 and 30. After each step it looks up the
 * guild qualification entry for the new value and shows that entry's PlayerLv on the matching
 * label.
 */
using UnityEngine;
using SanGuo.DB;

public class GuildConditionInstall : MonoBehaviour
{
	public GameObject levelUp;
	public GameObject levelUn;
	public UILabel level;
	
	public UILabel combat;
	public GameObject combatUp;
	public GameObject combatUn;


	public UIToggle autoAgree;
	
	private int levelSum;
	private int combatSum;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void MSGLevelUp(GameObject go)
	{			
		// levelSum starts at 0, so the first up press shows entry 1, and the down handler never
		// goes below 1. The combat pair works the same way with combatSum.
		if(levelSum < 30)
		{
			levelSum += 1;
			level.text = DBStore.instance.getGuildQualifiction(levelSum).PlayerLv.ToString();
		}
			
	}
	
	void MSGLevelUn(GameObject go)
	{
		if(levelSum > 1)
		{
			levelSum -= 1;
			level.text = DBStore.instance.getGuildQualifiction(levelSum).PlayerLv.ToString();
		}
			
	}
	
	void MSGCombatUp(GameObject go)
	{
		if(combatSum < 30)
		{
			combatSum += 1;
			combat.text = DBStore.instance.getGuildQualifiction(combatSum).PlayerLv.ToString();
		}
			
	}
	
	void MSGCombatUn(GameObject go)
	{
		if(combatSum > 1)
		{
			combatSum -= 1;
			combat.text = DBStore.instance.getGuildQualifiction(combatSum).PlayerLv.ToString();
		}
			
	}
}
