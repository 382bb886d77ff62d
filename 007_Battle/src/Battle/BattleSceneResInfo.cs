/*
 * Holds the resources a battle scene needs as three lists: mount resource ids, actor resource
 * infos and effect resource infos. The constructor creates them empty, and Clear empties them in
 * place, keeping the same list instances.
 */
using UnityEngine;
using System.Collections.Generic;
namespace Battle
{
/// <summary>
/// 战斗场景的资源信息。
/// </summary>
public class BattleSceneResInfo
{
	public List< string > mountResIdList;
	public List<BattleActorResInfo> battleActorResInfoList;
	public List<BattleEffectResInfo> battleEffectResInfoList;
	
	public BattleSceneResInfo ()
	{
		mountResIdList = new List<string> ();
		battleActorResInfoList = new List<BattleActorResInfo> ();
		battleEffectResInfoList = new List<BattleEffectResInfo> ();
	}
			
	public void Clear ()
	{
		mountResIdList.Clear ();
		battleActorResInfoList.Clear ();
		battleEffectResInfoList.Clear ();
	}
}
}
