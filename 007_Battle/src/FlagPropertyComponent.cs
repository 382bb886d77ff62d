/*
 * Shows one flag property row. SetProperty acts on the upprop flag saved by the previous call, so
 * a row marked once animates on its next update instead of printing the value directly.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class FlagPropertyComponent : MonoBehaviour {
	
	public UILabel name;
	public UILabel value;
	int orginalvalue;
	int currentvalue;
	bool isupprop;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void SetProperty(IDCount info,bool isProp,bool upprop)
	{
		currentvalue = info.count;
		name.text = "[b]" + Game.GetLanguageByKey(CommonDefine.PropertyType(info.id).name);
		if(isupprop)
		{
			NumRollEff();
		}
		else if(isProp)
			value.text = "[b]+" + info.count.ToString();
		else{
			orginalvalue = info.count;
			value.text = "[b]" + info.count.ToString();
		}
		isupprop = upprop;
	}
	
	void NumRollEff()
	{
		int move =  currentvalue - orginalvalue;
		// Counts from the old value to the new one over 0.5 s. With old 100 and new 130, it tweens
		// 0 to 30, which is shown as 100 to 130, and then OverSaveValue stores 130 as the new
		// baseline.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", move, "time", 0.5, "onupdate", "MoveFightValue", "oncomplete", "OverSaveValue"));
	}
	
	void MoveFightValue(float v)
	{
		int num = (int)v;
		value.text = "[b]" + (orginalvalue+num).ToString();
	}
	
	void OverSaveValue()
	{
		orginalvalue = currentvalue;
	}
	
	void Disable(){
		iTween.StopByName("MoveFightValue");
	}
}
