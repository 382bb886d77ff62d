/*
 * Animates one statistics row. Show stores the unit and the shared maxima and attaches an icon
 * chosen by unit type. Start hides the hp or atk bar whose value is zero and sets the others to 0.
 * Update then grows each label and slider toward the final value over animTime seconds. Start
 * reads unit, so Show has to run before the object's first frame, as BattleStatisticsComponent
 * does right after Instantiate.
 */
using UnityEngine;
using Battle;
using static SanGuo.Battle.UnitEX;

/// <summary>
/// 单挑统计条目
/// </summary>
public class OneStatisticsComponent : MonoBehaviour {

	public UILabel hpLabel;    //血量label
	public UILabel atkLabel;   //攻击力label
	public UISlider hpSlider;  //血量统计条
	public UISlider atkSlider; //攻击力统计条
	public GameObject headAttch;//头部icon父节点
	public float animTime = 1.5f; //动画总时间
	private uint maxHP = 0;    //血量最大值，用于计算条目长度
	private uint maxAtk = 0;   //攻击力最大值，用于计算条目长度
	/// <summary>
	/// 统计单元的数据结构
	/// </summary>
	private FightStats.UnitStat unit;
	private bool work = false; //标记是否开始动画
	private float curTime = 0; //记时

	/// <summary>
	/// 判断planel类型
	/// 如果血量值为0，则不显示血量planel
	/// 如果攻击力为0，则不显示攻击力planel
	/// </summary>
	void Start () {
		if ( unit.hp == 0 ) {
			hpLabel.gameObject.SetActive ( false );
			hpSlider.gameObject.SetActive ( false );
		}
		else {
			hpLabel.text = "[b]0";
			hpSlider.value = 0;
		}

		if ( unit.atk == 0 ) {
			atkLabel.gameObject.SetActive ( false );
			atkSlider.gameObject.SetActive ( false );
		}
		else {
			atkLabel.text = "[b]0";
			atkSlider.value = 0;
		}
	}
	
	/// <summary>
	/// 控制监控条的渐变
	/// </summary>
	void Update () {
		if ( curTime < animTime ) {
			// Progress fraction of the animation. Example: animTime 1.5 and curTime 0.75 give 0.5,
			// so hp 800 with maxHP 1000 shows label 400 and slider 0.4.
			float value = curTime / animTime;
			if ( unit.hp != 0 ) {
				hpLabel.text = "[b]" + ( (int)(unit.hp * value) ).ToString ();
				hpSlider.value = value * unit.hp / maxHP;
			}

			if ( unit.atk != 0 ) {
				atkLabel.text = "[b]" + ( (int)(unit.atk * value) ).ToString ();
				atkSlider.value = value * unit.atk / maxAtk;
			}
		}
		else {
			// After animTime, the exact final values are written every frame, so rounding from the
			// last animated frame does not remain.
			if ( unit.hp != 0 ) {
				hpLabel.text = "[b]" + unit.hp.ToString ();
				hpSlider.value = unit.hp * 1.0f / maxHP;
			}
			
			if ( unit.atk != 0 ) {
				atkLabel.text = "[b]" + unit.atk.ToString ();
				atkSlider.value = unit.atk * 1.0f / maxAtk;
			}
		}
				
		// The time is advanced after writing, so the first frame shows zero.
		curTime += Time.deltaTime;
	}

	/// <summary>
	/// 显示统计信息
	/// </summary>
	/// <param name="unit">统计数据</param>
	/// <param name="maxHP">血量最大值，用于设定进度条</param>
	/// <param name="maxAtk">攻击力最大值，用于设定进度条</param>
	/// <param name="isSelf">是否是自己的统计信息</param>
	public void Show(FightStats.UnitStat unit, uint maxHP, uint maxAtk, bool isSelf = true) {
		
		this.unit = unit;
		this.maxAtk = maxAtk;
		this.maxHP = maxHP;
		
		//根据类型获得不同的icon
		GameObject icon = null;
		if (unit.unitType == UnitType.Actor) {
			// A skinID of 0 falls back to tid as the icon key. Actors also get a player icon set
			// from tid and campTitle.
			icon = IconManager.GetInstance().GetIconByKey(null, (int)(unit.skinID == 0 ? unit.tid : unit.skinID), IconType.HeroIcon, 20, IconSize.Fine);
			icon.GetComponent<UIIconManager>().SetPlayerIcon((int)unit.tid, (int)unit.campTitle);
		}
		
		if (unit.unitType == UnitType.Hero)	{
			icon = IconManager.GetInstance().GetIconByKey(null, (int)(unit.skinID == 0 ? unit.tid : unit.skinID), IconType.HeroIcon, 20, IconSize.Fine);
		}
		
		if (unit.unitType == UnitType.Monstser) {
			icon = IconManager.GetInstance().GetIconByKey(null, (int)(unit.skinID == 0 ? unit.tid : unit.skinID), IconType.MonsterIcon, 20, IconSize.Fine);
		}
		
		// Unit types other than the three above get no icon.
		if (icon != null) {			
			icon.transform.parent = headAttch.transform;
			icon.transform.localPosition = Vector3.zero;
			// The icon is shrunk to 0.6 and flattened on z, then shows the unit's level.
			icon.transform.localScale = new Vector3(0.6f, 0.6f, 0.0f);
			icon.GetComponent<UIIconManager>().SetNewHeroLv((int)unit.level);
	
			// Enemy rows rotate the inner icon 180° around Y to mirror it.
			if (!isSelf) {
				icon.GetComponent<UIIconManager>().icon.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
			}
		}
	}	
}
