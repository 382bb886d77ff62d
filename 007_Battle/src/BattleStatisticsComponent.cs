/*
 * Fills the end-of-battle statistics panel with one row per non-NPC unit on each side. Show first
 * scans both sides for the largest hp and atk values so that all rows share one bar scale. It then
 * instantiates selfItem or enemyItem under the matching grid and passes each unit, with those
 * maxima, to OneStatisticsComponent.Show. Clicking the background sprite hides the whole panel.
 */
using UnityEngine;
using Battle;
using static SanGuo.Battle.UnitEX;

/// <summary>
/// 战斗统计组件
/// </summary>
public class BattleStatisticsComponent : MonoBehaviour {

	public UIGrid selfGrid;		//己方统计列表
	public UIGrid enemyGrid;    //敌方统计列表
	public GameObject selfItem; //己方统计单列
	public GameObject enemyItem;//敌方统计单列
	public UISprite bgSprite;   //背景，用于统计结束后的关闭

	// Use this for initialization
	void Start () {
		if (bgSprite != null) {
			// Hooks the background click to the hide handler. This only happens when a background
			// sprite is assigned.
			UIEventListener.Get (bgSprite.gameObject).onClick = new UIEventListener.VoidDelegate(onClickBGSprite);			
		}
	}

	public void onClickBGSprite(GameObject go) {
		this.gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	    
	}

	/// <summary>
	/// 显示统计界面，初始化统计条目
	/// </summary>
	/// <param name="fightStats">统计数据</param>
	public void Show(FightStats fightStats) {
        // The maxima cover both sides and include NPC units, even though NPCs get no row. Bar
        // lengths are therefore relative to the largest value on the field.
        uint maxHP = 0;
        uint maxAtk = 0;
        //取最大值，拉进度条使用
        for (int i = 0; i < fightStats.enemyUnitStatsList.Count; i++)
        {
            if (maxHP < fightStats.enemyUnitStatsList[i].hp)
            {
                maxHP = fightStats.enemyUnitStatsList[i].hp;
            }

            if (maxAtk < fightStats.enemyUnitStatsList[i].atk)
            {
                maxAtk = fightStats.enemyUnitStatsList[i].atk;
            }
        }

        for (int i = 0; i < fightStats.selfUnitStatsList.Count; i++)
        {
            if (maxHP < fightStats.selfUnitStatsList[i].hp)
            {
                maxHP = fightStats.selfUnitStatsList[i].hp;
            }

            if (maxAtk < fightStats.selfUnitStatsList[i].atk)
            {
                maxAtk = fightStats.selfUnitStatsList[i].atk;
            }
        }

        //列表中还没有条目时才初始化
		if (selfGrid.GetChildList().size == 0) {
			for (int i = 0; i < fightStats.selfUnitStatsList.Count; i++) {

				if(fightStats.selfUnitStatsList[i].unitType == UnitType.Npc) {
					continue;
				}

				GameObject selfObj = GameObject.Instantiate(selfItem) as GameObject;
				selfObj.SetActive(true);
				// Each row is parented to the grid with a reset local position and unit scale.
				selfObj.transform.parent = selfGrid.transform;
				selfObj.transform.localPosition = Vector3.zero;
				selfObj.transform.localScale = Vector3.one;
				selfObj.GetComponent<OneStatisticsComponent>().Show(fightStats.selfUnitStatsList[i], maxHP, maxAtk, true);
			}
		}

		if (enemyGrid.GetChildList().size == 0) {
			for (int i = 0; i < fightStats.enemyUnitStatsList.Count; i++) {

				if(fightStats.enemyUnitStatsList[i].unitType == UnitType.Npc) {
					continue;
				}

				GameObject enemyObj = GameObject.Instantiate(enemyItem) as GameObject;
				enemyObj.SetActive(true);
				enemyObj.transform.parent = enemyGrid.transform;
				enemyObj.transform.localPosition = Vector3.zero;
				enemyObj.transform.localScale = Vector3.one;
				// Passing false marks an enemy row. OneStatisticsComponent then mirrors its icon.
				enemyObj.GetComponent<OneStatisticsComponent>().Show(fightStats.enemyUnitStatsList[i], maxHP, maxAtk, false);
			}
		}

	}
}
