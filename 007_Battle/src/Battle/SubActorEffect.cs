/*
 * Holds two effect pieces. SubActorEffect remembers a parent and a local transform through
 * SetSpaceInfo and reapplies them in InitSpaceInfo. SubEffectCfg holds per-effect settings edited
 * in the Unity inspector. SetSpaceInfo must be called first; otherwise InitSpaceInfo applies a
 * null parent and default-valued position, rotation and scale.
 */
using UnityEngine;

namespace Battle
{
public class SubActorEffect : BattleEffect
{
	public SubEffectCfg subEffectCfg;	//CSharp脚本，可以通过编辑器设置	
	
	private Transform mParent;
	private Vector3 mInitLocalPos;
	private Quaternion mInitLocalRotation;
	private Vector3 mInitLocalScale;

	public void SetSpaceInfo(Transform parent ,Vector3 localPos,Quaternion localRot,Vector3 localScale)
	{
		mParent = parent;
		mInitLocalPos = localPos;
		mInitLocalRotation = localRot;
		mInitLocalScale = localScale;
	}

	public void InitSpaceInfo()
	{
		// The parent is set before the local values so those values are taken relative to the new
		// parent. mCachedTransorm is inherited from BattleEffect.
		mCachedTransorm.parent = mParent;
		mCachedTransorm.localPosition = mInitLocalPos;
		mCachedTransorm.localRotation = mInitLocalRotation;
		mCachedTransorm.localScale = mInitLocalScale;
	}
}
//------------------------------------------------------------------------------
//特效配置
public class SubEffectCfg:MonoBehaviour
{
	
	//编辑器可见---------------------------------------------
	public SubEffectType selectSubEffectType;
	
	public bool shieldByTerrain;	//是否被地形遮蔽
	public float lifeTime;			//生命时间
	public bool isFollowParent;		//是否跟随父节点
	public float triggerTime;		//触发时间（单位：秒）
	public float endEventTime;		//结束事件时间（单位：秒）
	public float finishTime;		//结束时间（单位：秒）
	public bool isFixedScale;		//是否应用固定比例（只针对角色飞行类特效）
	
	public bool isFixedScenePositionMode;	//是否应用固定场景位置（只针对角色飞行类特效）
	public FixedScenePosition fixedScenePosition;	//固定场景位置类型（只针对角色飞行类特效）
	
	public bool hasDest;				//是否有目标    
	public int attackId;				//攻击点编号    
	public FixedPosition HitDestFixedPos;	//击中地面特效的类型 （只针对角色飞行类特效）
	public float hitDestDistance;		//击中距离
	public MoveMode moveMode;   		//移动方式（只针对角色飞行类特效）
	public float speed;					//飞行速度（单位：米/秒）（只针对角色飞行类特效）
	public float angle;  				//圆弧度 0 ~ 180 （只针对角色飞行类特效）
	//---------------------------------------------------------

	//------------------------------------------
	void Reset()
	{
		shieldByTerrain = false;
		lifeTime = 5;
		isFollowParent = true;
		triggerTime = 0;
		endEventTime = 0;
		finishTime = 0;
		isFixedScale = true;
		isFixedScenePositionMode = false;
		fixedScenePosition = FixedScenePosition.CampCenter;
		hasDest = false;
		attackId = 1;
		HitDestFixedPos = FixedPosition.ActorHitPoint;
		hitDestDistance = 0;
		moveMode = MoveMode.StraightLine;
		speed = 20;
		angle = 0.5f;
	}
}
}
