/*
 * Compares the hp and anger of each check against the matching UnitEX in the supplied id map. Any
 * mismatch or missing unit is logged as an error, and no unit is changed. An EmptyAction is
 * attached to rootEvt, and its end event is returned so the caller can chain further events after
 * it.
 */
using System.Collections.Generic;
using SanGuo.Battle;
using Battle;
using UnityEngine;
using ProtoBuf;

public class HpAngerCheckAction : BattleAction
{
	 public Battle.Event Parse(Battle.Event rootEvt, List<Check> checks, Dictionary<uint, UnitEX> dic)
    {
		Debug.LogWarning("Round:");
		EmptyAction thisAction = new EmptyAction();
		rootEvt.AddTriggeredAction(thisAction);
		// Stored for each call because GetUnitByID reads the map from this field.
		mDic = dic;
		
		foreach( Check check in checks)
		{
			// A missing unit is already logged inside GetUnitByID and is skipped here.
			UnitEX unit = GetUnitByID(check.unit);
			if ( unit == null )
			{
				continue;
			}

			// Both values are compared as int, and the logged difference shows how far the unit is
			// off.
			if ( unit.hp != (int)check.hp )
			{
				Debug.LogError("hp wrong! " +
				"unitId = " + check.unit +
				", unitModel = " + unit.model +
				", unitEx.hp = " + unit.hp + 
				", check.hp = " + check.hp + 
				", check.hp - unitEx.hp = " + (check.hp - unit.hp));
			}
			
			if ( unit.anger != (int)check.anger )
			{
				Debug.LogError("!anger wrong! " +
				"unitId = " + check.unit +
				", unitModel = " + unit.model +
				", unitEx.anger = " + unit.anger + 
				", check.anger = " + check.anger + 
				", check.anger - unitEx.anger = " + (check.anger - unit.anger));
			}
		}
					 
		return thisAction.GetEndEvent();
	}

	/// <summary>
	/// Returns null and logs an error when the id is not in the map.
	/// </summary>
	public UnitEX GetUnitByID(uint uid)
	{
		if (mDic.ContainsKey(uid))
		{
			return mDic[uid];
		}
	
		Debug.LogError(" not find unit info ");
		return null;
	} 
	
	private Dictionary<uint, UnitEX> mDic;		
}
