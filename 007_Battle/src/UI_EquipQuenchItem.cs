/*
 * Drives one property row of the equipment quench panel. SetQuenchItem fills the row from an
 * EquipQuenchItemData and keeps that data and the owning UI_EquipQuench for later calls.
 * ClockQuenchItem changes the row's lock look, and QuenchCrit passes the row's pos back to the
 * owner. A row whose property name is empty is shown as a slot that is not yet open. A new value
 * can be revealed after a delay, with the value label's scale tweens replayed.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class UI_EquipQuenchItem : MonoBehaviour
{
	public UILabel propertyName;// 属性名
	public UILabel maxPropertValue;// 最大属性值
	public UILabel propertValue;// 属性值
	public UILabel percent;// 百分比
	public UI_TipsMove propertValueMove;
	public UISprite lockSp;
	public UISprite bg;
	public UILabel addGrow;
	public UILabel lockLabel;
	/// <summary>
	/// Owning panel, set only by SetQuenchItem; QuenchCrit calls it, so SetQuenchItem must run
	/// before QuenchCrit.
	/// </summary>
	private UI_EquipQuench equipQuench;

	[HideInInspector]
	public bool lockBl;
	[HideInInspector]
	public int pos;
	/// <summary>
	/// Data from the last SetQuenchItem call; ClockQuenchItem and QuenchCrit read the name and
	/// value from it.
	/// </summary>
	private EquipQuenchItemData mdata;

	public TweenScale[] tweenScaleS;
	// Use this for initialization
	void Start () 
	{
		// Overwrites any Inspector-set array with the value label's own TweenScale components;
		// every loop that stops or replays the pop effect works on this array.
		tweenScaleS=propertValue.GetComponents<TweenScale>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}



	/// <summary>
	/// 属性格子初始化
	/// </summary>
	public void SetQuenchItem(EquipQuenchItemData data,bool keybl,UI_EquipQuench quench,float time,bool refreshBl = false)
	{
		mdata = data;
		equipQuench=quench;
		// An empty property name marks a slot that is not open yet, and the else branch shows the
		// unlock condition instead of a property.
		if(data.propertyName!=string.Empty)
		{
			pos = data.pos;
			// Locked and unlocked properties get different name color tags; ClockQuenchItem uses
			// the same two tags.
			if (data.locksp) 
			{	
				propertyName.text=string.Format ("[b][4f392c]{0}[-][-]", data.propertyName);
			}
			else
			{
				propertyName.text=string.Format ("[b][148500]{0}[-][-]", data.propertyName);
			}
			propertValue.gameObject.SetActive (true);
			if (refreshBl) 
			{
				// With keybl on a refresh, the new text is written at alpha 0 and only shown by
				// EffEquench after time seconds, so it appears together with the pop tween.
				if(keybl)
				{
					propertValue.alpha=0;
					propertValue.text=string.Format ("[b][148500]{0}+{1}[-][-]",Game.GetLanguageByKey ("HeroUI000054"), data.propertValue);
					Invoke ("EffEquench", time);
					
				}
				else
				{
					propertValue.gameObject.SetActive (true);
					propertValue.text=string.Format ("[b][148500]+{0}[-][-]", data.propertValue);
					// Without the delayed effect, the tweens are stopped and scale and alpha are
					// reset, so a row left mid-animation by an earlier refresh does not stay
					// scaled or invisible.
					for(int i=0;i<tweenScaleS.Length;i++)
					{
						tweenScaleS[i].enabled=false;
					}
					propertValue.transform.localScale=Vector3.one;
					propertValue.alpha=1;
				}

			}
			else
			{
				for(int i=0;i<tweenScaleS.Length;i++)
				{
					tweenScaleS[i].enabled=false;
				}
				propertValue.text=string.Format ("[b][148500]+{0}[-][-]", data.propertValue);
				propertValue.transform.localScale=Vector3.one;
				propertValue.alpha=1;
				propertValue.gameObject.SetActive(true);
			}

			// At 100 percent or more, the max label shows a fixed localized text instead of the
			// max value.
			if(data.percent>=100)
			{
				maxPropertValue.text=string.Format ("[ad6c06]{0}[-]", Game.GetLanguageByKey ("EquipUI000054"));
			}
			else
			{
				maxPropertValue.text=string.Format ("[ad6c06]{0}[-]",Game.GetLanguageByKey ("EquipUI000027",data.maxPropertValue));
			}

			lockSp.spriteName=data.locksp==true ? "SG_UI_BEquip_lock" : "SG_UI_BEquip_Unlock";
			lockSp.alpha=1;
			lockBl=data.locksp;
			lockLabel.gameObject.SetActive(false);
			propertyName.gameObject.SetActive(true);
			maxPropertValue.gameObject.SetActive (true);
			lockSp.gameObject.SetActive(true);
			bg.gameObject.SetActive(true);
		}
		else
		{
			lockLabel.text = Game.GetLanguageByKeyValue ("EquipUI000026",data.locksum);
			// Closed slot: a dimmed unlock icon and text built from locksum.
			lockSp.alpha=0.3f;

			lockSp.spriteName="SG_UI_BEquip_Unlock";
			lockLabel.gameObject.SetActive(true);
			propertyName.gameObject.SetActive(false);
			propertValue.gameObject.SetActive (false);
			maxPropertValue.gameObject.SetActive (false);
			bg.gameObject.SetActive(true);
		}

	}


	private void EffEquench()
	{
		// Makes the value visible, then starts each tween forward with its factor set to 0, so it
		// replays from the start instead of resuming.
		propertValue.alpha=1;
		for(int i=0;i<tweenScaleS.Length;i++)
		{
			tweenScaleS[i].PlayForward();
			tweenScaleS[i].tweenFactor=0;
			tweenScaleS[i].enabled=true;
		}
	}

	private void OpenValue()
	{
		propertValue.text=string.Format ("[b][148500]+{0}[-][-]", mdata.propertValue);
		propertValue.gameObject.SetActive(true);
	}

	/// <summary>
	/// Switches between the locked and unlocked look without touching the value text.
	/// </summary>
	public void ClockQuenchItem(bool bl)
	{
		if(bl)
		{
			lockSp.spriteName=bl==true ? "SG_UI_BEquip_lock" : "SG_UI_BEquip_Unlock";
			lockBl=true;
			propertyName.text=string.Format ("[b][4f392c]{0}[-][-]", mdata.propertyName);
		}
		else
		{
			lockSp.spriteName=bl==true ? "SG_UI_BEquip_lock" : "SG_UI_BEquip_Unlock";
			lockBl=false;
			propertyName.text=string.Format ("[b][148500]{0}[-][-]", mdata.propertyName);
		}

	}

	/// <summary>
	/// Reports this row's pos to the owning panel, then shows the plain value text and stops the
	/// scale tweens.
	/// </summary>
	public void QuenchCrit()
	{
		equipQuench.QuenchCrit (pos);
		propertValue.text=string.Format ("[b][148500]+{0}[-][-]", mdata.propertValue);
		for(int i=0;i<tweenScaleS.Length;i++)
		{
			tweenScaleS[i].enabled=false;
		}
	}

	private void CloneGrow(double value)
	{
		GameObject go=NGUITools.AddChild (this.gameObject,addGrow.gameObject);
		
		if (go != null) 
		{
			NGUITools.SetActive(go,true);
			TextTipsComponent tips = go.GetComponent<TextTipsComponent>();
			tips.ShowContent("[b]+"+value+"%[-]", null);
		}
	}

}
