/*
 * Wraps a battle character prefab instance and drives how it looks and moves.
 * CreateInstanceFromAsset builds the node layout: an EntRoot holder for the prefab's children, an
 * effect root and, for non-props, a shadow. Init then caches transforms, attack and hit distances,
 * bones, transparent renderers, swap materials and per-animation sounds. Moving, turning, fading
 * and jumping only record start values and a flag, so the owner must call DoUpdate every frame to
 * advance them and fire their finish callbacks. Animation calls play clips on the Mesh node and on
 * an optional mount, and report start and finish through two events, using a Timer delay for clips
 * that do not loop.
 */
using System;
using System.Collections.Generic;
using SanGuo.DB;
using UnityEngine;

namespace Battle
{
	public class BattleActor : MonoBehaviour
	{
		#region delegate

		/// <summary>
		/// Callbacks for the timed operations. Each is stored when its operation starts and is
		/// invoked from DoUpdate, from a stop method, or when a new call of the same kind cuts the
		/// running one short.
		/// </summary>
		public delegate void ChangeLookDirFinishDelegate(BattleActor actor, object userData);
		public delegate void ChangeAlphaFinishDelegate(BattleActor actor, object userData);
		public delegate void ActorMoveFinishDelegate(BattleActor actor, ActorMoveMode actorMoveMode, object userData);
		public delegate void ActorRotateFinishBoforeMoveDelegate(BattleActor actor, object userData);
		public delegate void JumpFinishDelegate();

		// Actor播放某动画时触发的所有AnimEvent都处理完后触发此事件
		public delegate void ActorAnimFinishEventDelegate(BattleActor actor, string anim, object userData);
		/// <summary>
		/// Raised from onAnimFinish after the Timer delay for non-looping clips. It is raised at
		/// once for looping or ping-pong clips, for missing clips, and for requests refused because
		/// a non-interruptible clip is still playing. Init sets it to null, so subscribers must
		/// attach after Init.
		/// </summary>
		public event ActorAnimFinishEventDelegate actorAnimFinishEvent;

		public delegate void ActorAnimStartEventDelegate(BattleActor actor, string anim, object userData);
		/// <summary>
		/// Raised from DoAnimPostWork after any pending finish wait is cancelled. It is also raised
		/// for missing clips and for blocked requests, just before the matching finish event.
		/// </summary>
		public event ActorAnimStartEventDelegate actorAnimStartEvent;

		#endregion

		/// <summary>
		/// Node whose Animation component plays the body clips and under which the shadow is first
		/// parented to pick up the mesh scale.
		/// </summary>
		private const string kMeshNodeName = "Mesh";
		private const string kCharEntRootName = "EntRoot";
		/// <summary>
		/// Holds the same name as kCharEntRootName, so InitAtkAndHitDistance finds the holder node
		/// that CreateInstanceFromAsset creates.
		/// </summary>
		private const string kEntityNodeName = "EntRoot";
		private const string kAnimNameIdle = "Idle";

		// 多种类型的object可以转换为Prefab来实例化。
		// actor prefab上可以挂在各种类型的组件，但其中必须含有BattleActor组件，
		#region static methods

		private static
			Vector3 msTmpVec3;

		/// <summary>
		/// Returns null when either the actor asset or the shared shadow asset is missing.
		/// Otherwise the asset must instantiate to a GameObject carrying a BattleActor component.
		/// The root is moved to the origin and all its direct children are moved under a new
		/// EntRoot node, and Init and InitAtkAndHitDistance depend on that layout.
		/// </summary>
		public static BattleActor CreateInstanceFromAsset(string assetID, BattleActorResMgr battleActorResMgr)
		{
			UnityEngine.Object asset = battleActorResMgr.GetActorAsset(assetID);
			UnityEngine.Object shadow = battleActorResMgr.GetShadowAsset();
			if (null != asset && null != shadow)
			{
				var go = UnityEngine.Object.Instantiate(asset) as GameObject;
				go.name = assetID;

				BattleActor actor = go.GetComponent<BattleActor>();
				var transform = go.transform;
				var meshTrans = Util.FindTransformByName(transform, kMeshNodeName);

				transform.position = Util.zeroVec3;

				// 删除actor编辑场景中prefab的子prefab节点
				// unity编辑器里，actor prefab总有几个节点是作为prefab的子节点显示的。
				// 例如~_Ent、~_KEY_EffectRoot、~_Mesh、~_Shadow，这些节点显示在名称前面
				// 有一个箭头，说明这是prefab子节点，将移除这些节点。
				var childCount = transform.childCount;
				// Children are copied into an array first because changing a child's parent while
				// walking GetChild indices would shift the remaining children.
				var childArr = new Transform[childCount];
				for (int i = 0; i < childCount; ++i)
				{
					childArr[i] = transform.GetChild(i);
				}
				foreach (var child in childArr)
				{
					// Assigning parent keeps world transforms, so detaching before the root's
					// scale is reset at 76 lets each child keep its current world size when it
					// later joins EntRoot.
					child.parent = null;
					// dummy点大小高度需要被编辑设置为1，方便人眼观察
					// 当设它的scale为1，合并prefab后，dummy点的大小变为合适的尺寸
					if (child.GetComponent<FixedPositionFlag>() != null)
					{
						// Set while the dummy is detached, so this is a world scale of 1 and stays
						// 1 under the unit-scale EntRoot.
						child.localScale = Util.oneVec3;
					}
				}

				transform.localScale = Util.oneVec3;

				// Created at the world origin, where the root was just placed, so after parenting
				// it sits on the root.
				GameObject entRootGo = new GameObject(kCharEntRootName);
				// 不能在这个Transform上调用Transform.Destroy
				Transform entRootTransform = entRootGo.transform;
				entRootTransform.parent = transform;

				foreach (var child in childArr)
				{
					child.parent = entRootTransform;
				}

				// 角色特效路径点，为了修改特效时避免出现节点位置高低的问题
				// 如果BattleActor上有这个物件，则根据之设置SkillEffect的父节点
				GameObject effectRoot = new GameObject("KEY_EffectRoot");
				// Created after the children move, so this node is a direct child of the root and
				// not of EntRoot.
				effectRoot.transform.parent = transform;

				// Props get no shadow, so mShadowTrans is null for them and later shadow code is
				// guarded by isProp or a null check.
				if (!actor.isProp)
				{
					var goShadow = UnityEngine.Object.Instantiate(shadow) as GameObject;
					Transform shadowTrans = goShadow.transform;
				

					// 模型相对于真实尺寸的缩放，这里设置于actor预设模型的缩放
					shadowTrans.parent = meshTrans;
					// msTmpVec3 is a static scratch vector shared by every actor, so it is only
					// meaningful right after it is set. The scale is applied while the shadow sits
					// under the mesh, and moving it to EntRoot then keeps that world size. For
					// example, a mesh at world scale 2 with shadowScaleRelativeToModel 0.5 gives a
					// shadow at world scale 1.
					msTmpVec3.Set(actor.shadowScaleRelativeToModel, actor.shadowScaleRelativeToModel, actor.shadowScaleRelativeToModel);
					shadowTrans.localScale = msTmpVec3;
				
					shadowTrans.parent = entRootTransform;
					actor.mShadowTrans = shadowTrans;
					// Init and the alpha code write the shadow's _Transparent value through this
					// renderer for non-props.
					actor.mShadowRenderer = goShadow.GetComponentInChildren<Renderer>();
				}
				else
				{
					actor.mShadowTrans = null;
				}

				return actor;
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Name of the clip that was last started or whose finish is pending. onAnimFinish empties
		/// it after reporting.
		/// </summary>
		private string mAnimName = kAnimNameIdle;
		private string mModelId;
		private Transform mCachedTrans;
		private Vector3 mInitPos;
		private Quaternion mInitRot;
		private GameObject mCachedGameobj;
		private Transform mCachedMeshTrans;
		/// <summary>
		/// All body clip lookups and playback go through this Animation on the Mesh node.
		/// </summary>
		private Animation mCachedAnimOnMeshNode;
		public int actorId;

		// actor瞬间移动完成时触发的事件
		private ActorMoveFinishDelegate mActorMoveFinishEvent;
		// actor旋转完成时触发的事件，只用于moveToPos
		private ActorRotateFinishBoforeMoveDelegate mActorRotateFinishBeforeMoveEvent;
		// 如果空闲，则可能可以被打断
		private bool mCanBeInterrupted;
		/// <summary>
		/// True while a Timer delay is waiting to report a non-looping clip's finish. Clearing it
		/// turns that pending callback into a no-op.
		/// </summary>
		private bool mWillTriggerAnimFinishEventLater;
		/// <summary>
		/// Handle returned by Timer.Instance.StartDelay, used to cancel the pending finish wait.
		/// </summary>
		private int mWaitingAnimFinishDelayId;
		/// <summary>
		/// userData of the clip whose finish is pending. It is handed to actorAnimFinishEvent.
		/// </summary>
		private object mAnimEventUserData;

		/// <summary>
		/// Maps an attack animation name to its timing events. Init fills it from animTimeEventArr.
		/// </summary>
		private Dictionary<string, AtkTimeEvent[]> mAtkAnimTimeEventDict = new Dictionary<string, AtkTimeEvent[]>();
		/// <summary>
		/// Maps each child name under EntRoot/AtkPoiontList to its horizontal distance from the
		/// actor root.
		/// </summary>
		private Dictionary<string, float> mAtkAnimDistanceDic = new Dictionary<string, float>();

		/// <summary>
		/// Indexed by the int value of FixedPosition. Slots with no flagged node stay null.
		/// </summary>
		private Transform[] mFixedPosTransTable;
		public AnimTimeEvent[] animTimeEventArr;
		private float mHitDistance;

		private ChangeLookDirFinishDelegate mChangeLookDirFinishDel;
		private object mRotateFinishEventUserData;
		private bool mIsRotating;
		public float rotateSpeed;
		/// <summary>
		/// Seconds the current turn takes: the angle in degrees divided by the angular speed.
		/// </summary>
		private float mRotateTimeSpan;
		private float mRotateStartTime;
		private Quaternion mStartRotation;
		private Quaternion mDestRotation;

		/// <summary>
		/// Shadow size as a factor of the Mesh node's scale, applied in CreateInstanceFromAsset.
		/// </summary>
		public float shadowScaleRelativeToModel;
		public float idleRadius;

		private ChangeAlphaFinishDelegate mChangeAlphaFinishDel;
		private Transform mShadowTrans;
		private Renderer mShadowRenderer;
		private object mChangeAlphaEventUserData;
		private bool mIsChangingAlpha;
		private float mChangeAlphaTimeSpan;
		private float mChangeAlphaStartTime;
		/// <summary>
		/// Alpha at the start of a fade. It becomes the previous target whenever a fade completes
		/// or is snapped.
		/// </summary>
		private float mStartAlpha;
		private float mDestAlpha;

		private bool mIsActorMoving;
		// 移动表现方式
		private ActorMoveMode mActorMoveMode;
		private float mActorMoveStartTime;
		private float mActorMoveTimeSpan;
		private Vector3 mActorMoveStartPos;
		/// <summary>
		/// Destination minus start, so a position is the start plus a fraction of this vector.
		/// </summary>
		private Vector3 mActorMoveTranslate;
		private Vector3 mActorMoveDestPos;
		private object mActorMoveUserData;

		private JumpFinishDelegate mJumpFinishDel;
		private bool mIsJumping;
		private Vector3 mJumpStartPos;
		private float mJumpingStartTime;
		private float mJumpingTime;
		private float mJumpV0;
		/// <summary>
		/// Constant vertical acceleration in units per second squared for every actor's jump. It is
		/// negative, so jumps rise and then fall back.
		/// </summary>
		private static
		float msJumpAcc = -80.0f;


		private GameObject mMountGameObj;
		private Transform mMountTrans;
		/// <summary>
		/// Mount clips with the same names as body clips are played alongside them, and their
		/// lengths count toward finish timing.
		/// </summary>
		private Animation mMountAnimation;

		// 这个数组中的renderer都含有transparent属性
		private List<Renderer> mRendererThatHasTransparentList
			= new List<Renderer>();

		/// <summary>
		/// Keyed by renderer instance ID. The New dictionary holds copied materials with a shifted
		/// render queue and the Old one the originals, for exactly the renderers in
		/// mCharBodyMeshRendererList.
		/// </summary>
		private Dictionary<Int32, Material> mRendererIdAndNewMatUseForCollideDic;
		private Dictionary<Int32, Material> mRendererIdAndOldMatUseForCollideDic;
		private List<Renderer> mCharBodyMeshRendererList;

		private List<GameObject> mBodyEffectList = new List<GameObject>();

		/// <summary>
		/// Node name to transform. The first transform found for a name wins, and ReplaceDummyPoint
		/// swaps entries when a mount is set up.
		/// </summary>
		private Dictionary<string, Transform> mBoneDic = new Dictionary<string, Transform>();

		// 这个字典的目的是，动画播放后，对应该动画播放的特效的位置同步开启一个标记
		// 当其它动作播放时将这个标记重新失效
		// 如果动画有循环，则也每个循环对应的位置同步开启/失效这个标记
		private Dictionary<string, List<FollowPos>> mAnimFollowPosListDic
				 = new Dictionary<string, List<FollowPos>>();

		public bool runStickOnTerrain;
		public bool isProp;
		private bool mIsDieStatus;
		public bool hasDeadBody;

		private AudioSourceInfo mAudioSourceInfo;
		/// <summary>
		/// Animation name to sound group id, built from the model's sound config in Init.
		/// </summary>
		private Dictionary<string, int> mAnimAndSoundGrpIdDic;

		/// <summary>
		/// Unity calls Reset when the component is added or reset in the editor, so new components
		/// default to sticking to terrain.
		/// </summary>
		private void Reset()
		{
			runStickOnTerrain = true;
		}

		public bool dieStatus
		{
			get { return mIsDieStatus; }
			set { mIsDieStatus = value; }
		}

		#region AnimationEvent

		// {这是以攻击动时间轴的战斗分组之间的时间间隔}
		// 通过animation动画编辑器设置
		// AnimEvent的原理介绍http://docs.unity3d.com/Documentation/Manual/animeditor-AnimationEvents.html

		public void InitOnRes()
		{
			// Sort replaces each atkTimeEventArr with a new array, while Init copies the array
			// references into mAtkAnimTimeEventDict. This must therefore run before Init for the
			// dictionary to hold sorted arrays.
			foreach (var animTimeEvent in animTimeEventArr)
			{
				animTimeEvent.Sort();
			}
		}

		#endregion

		/// <summary>
		/// Must run once per instance after CreateInstanceFromAsset. The dictionary Add calls throw
		/// on a repeated key, and for non-props mShadowRenderer must already be set.
		/// </summary>
		public void Init(string assetId)
		{
			mWaitingAnimFinishDelayId = 0;
			mModelId = assetId;
			mCachedTrans = transform;
			mInitPos = mCachedTrans.position;
			mInitRot = mCachedTrans.rotation;
			mCachedGameobj = gameObject;

			mCachedMeshTrans = Util.FindTransformByName(mCachedTrans, kMeshNodeName);
			mCachedAnimOnMeshNode = mCachedMeshTrans.animation;

			mIsActorMoving = false;
			// Clears every subscriber of the finish event.
			actorAnimFinishEvent = null;

			InitFixedTransArr();
			InitAtkAndHitDistance();

			foreach (var animTimeEvent in animTimeEventArr)
			{
				mAtkAnimTimeEventDict.Add(animTimeEvent.anim, animTimeEvent.atkTimeEventArr);
			}

			mChangeLookDirFinishDel = null;
			mIsRotating = false;

			InitBoneDic();

			mRendererThatHasTransparentList.Clear();
			// true includes inactive children, so hidden parts also get alpha control and swap
			// materials.
			Renderer[] rendererArr = mCachedGameobj.GetComponentsInChildren<Renderer>(true);
			foreach(Renderer renderer in rendererArr)
			{
				renderer.castShadows = false;
				renderer.receiveShadows = false;
				// Reading renderer.material gives this renderer its own material instance, so
				// alpha writes affect only this actor. Every renderer exposing _Transparent starts
				// opaque at 1 and joins the list that ChangeAlpha, DoUpdate and the stop methods
				// write to.
				if (renderer.material.HasProperty("_Transparent"))
				{
					renderer.material.SetFloat("_Transparent", 1.0f);
					mRendererThatHasTransparentList.Add(renderer);
				}
				if (renderer is MeshRenderer || renderer is SkinnedMeshRenderer)
				{
					var shadername = renderer.material.shader.name;
					if (string.Compare(shadername, "SanGuo/CharWeapon") == 0)
					{
						renderer.material.SetFloat("_HideHeight", 0);
					}
				}
			}

			// 目前的特效都挂在_Ent下，所以只需查找Ent下的特效
			BodyEffect[] bodyEffectArr = mCachedGameobj.GetComponentsInChildren<BodyEffect>();
			// Cleared before refilling so the list reflects only effects found now.
			mBodyEffectList.Clear();
			foreach (var bodyEffect in bodyEffectArr)
			{
				mBodyEffectList.Add(bodyEffect.gameObject);
			}

			if (!isProp)
			{
				// The shadow starts opaque like the body and is faded together with it.
				mShadowRenderer.material.SetFloat("_Transparent", 1.0f);
			}
			mChangeAlphaFinishDel = null;
			mIsChangingAlpha = false;
			// A later fade interpolates from this value, so the first fade starts from fully
			// opaque.
			mStartAlpha = 1.0f;

			FollowPosAnimBind[] followPosAnimBindArr = mCachedGameobj.GetComponentsInChildren<FollowPosAnimBind>();
			foreach (var followPosAnimBind in followPosAnimBindArr)
			{
				var bindAnimArr = followPosAnimBind.bindAnimArr;
				// Each FollowPos is registered under every animation it binds to, so one FollowPos
				// can sit in several lists.
				var followPos = followPosAnimBind.GetFollowPos();
				followPos.Init(mCachedTrans);
				foreach (var anim in bindAnimArr)
				{
					List<FollowPos> followPosList;
					if (mAnimFollowPosListDic.TryGetValue(anim, out followPosList))
					{
						followPosList.Add(followPos);
					}
					else
					{
						followPosList = new List<FollowPos>();
						followPosList.Add(followPos);
						mAnimFollowPosListDic.Add(anim, followPosList);
					}
				}
			}

			mMountGameObj = null;
			mMountTrans = null;
			mMountAnimation = null;

			mIsJumping = false;

			// Receives the same array, inactive renderers included, that the alpha setup used.
			CreateHighRenderQueueMatList(rendererArr);
			mCanBeInterrupted = true;
			mIsDieStatus = false;

			// A new AudioSourceInfo is added on each Init call.
			mAudioSourceInfo = mCachedGameobj.AddComponent<AudioSourceInfo>();
			mAudioSourceInfo.Init(4, AudioSourceType.ModelSound);
			mAnimAndSoundGrpIdDic = new Dictionary<string, int>();
		
			// 这个group用来播放脚步声
			var grp = DBStore.instance.getModelSound(this.mModelId);
			// ActionList and SoundList are read as parallel lists by index. A sound id of 0 means
			// that action gets no entry, and a repeated action name makes Add throw.
			if (grp != null)
			{
				for (int i = 0; i < grp.ActionList.Count; i++)
				{
					if (grp.SoundList[i] != 0)
					{
						mAnimAndSoundGrpIdDic.Add(grp.ActionList[i], grp.SoundList[i]);
					}
				}
			}
		}

		/// <summary>
		/// Only deactivates the effects; nothing here turns them back on.
		/// </summary>
		public void CloseBodyEffect()
		{
			// 主将出场限制特效
			// Ent下的特效
			// 将下列EffectList中的特效移除出去
			foreach (var go in mBodyEffectList)
			{
				go.SetActive(false);
			}
		}

		/// <summary>
		/// For every mesh renderer using the CharBody or AvatarCharBody shader, stores a copy and
		/// the original under the renderer's instance ID. Add throws if the same renderer appears
		/// twice.
		/// </summary>
		private void CreateHighRenderQueueMatList(Renderer[] rendererArr)
		{
			mRendererIdAndNewMatUseForCollideDic = new Dictionary<Int32, Material>();
			mRendererIdAndOldMatUseForCollideDic = new Dictionary<int, Material>();
			mCharBodyMeshRendererList = new List<Renderer>();
			var bodyGo = mCachedAnimOnMeshNode.gameObject;

			foreach (var renderer in rendererArr)
			{
				if (renderer is MeshRenderer || renderer is SkinnedMeshRenderer)
				{
					var mat = renderer.material;
					var shadername = mat.shader.name;
					if (string.Compare(shadername, "SanGuo/CharBody") == 0
					    || string.Compare(shadername, "SanGuo/AvatarCharBody") == 0)
					{
						var newMat = new Material(mat);

						// 角色碰撞盒高绘制队列比渲染主体的绘制队列高 1
						newMat.renderQueue = mat.renderQueue + 1;

						int instanceID = renderer.GetInstanceID();

						mRendererIdAndNewMatUseForCollideDic.Add(instanceID, newMat);
						mRendererIdAndOldMatUseForCollideDic.Add(instanceID, mat);
						mCharBodyMeshRendererList.Add(renderer);
					}
				}
			}
		}

		// 动画播放时需要将CharBody材质的渲染队列提升一点，这样可以保证其它可能的近景特效不被遮挡
		// 具体做法是将这些模型的材质已添加的shader中材质renderqueue的值加1，这样在绘制时将渲染队列的值减1
		// 又保证场景物件渲染时的深度测试操作
		// 情况分析：
		// 将材质的renderqueue属性+1，在技能特效通过之后，将renderqueue减1
		// 这样的结果是第一次播放技能时，特效无法穿过一个技能，之后的技能能穿过更多的技能
		// 将材质的renderqueue属性-1，在技能特效通过后，将renderqueue减1
		// 这样的结果是第一次播放技能时，特效能够穿过一个技能，之后的技能不能穿过之前的技能
		public void SwapCharBodyMatForCollide(bool swapToCollideMat)
		{
			Dictionary<Int32, Material> renderIdAndMatDic;

			// true installs the copies with the shifted queue and false restores the originals.
			// Every renderer in the list was added to both dictionaries together, so the lookup at
			// 427 finds an entry.
			if (swapToCollideMat)
			{
				renderIdAndMatDic = mRendererIdAndNewMatUseForCollideDic;
			}
			else
			{
				renderIdAndMatDic = mRendererIdAndOldMatUseForCollideDic;
			}

			foreach (var renderer in mCharBodyMeshRendererList)
			{
				Int32 instanceID= renderer.GetInstanceID();
				var mat = renderIdAndMatDic[instanceID];
				renderer.material = mat;

			}
		}

		// 当骑坐具时需要将该骑坐具作为actor的子对象
		// Gallop动作将是骑坐具的资源中的动作
		// 将坐具的meshGo设置为actor pos的子对象
		// 对于骑坐具(骑大象)的assetInfo的scale意义不同，需要重新设置值

		public void SetupMount(GameObject mountGameObj)
		{
			// Expects a MountCfg with mesh, dummyRoot and actorMeshPosPoint. The mount becomes a
			// child of the actor root at zero offset, its dummy points replace the actor's
			// same-named nodes, and the actor's Mesh node is reparented onto actorMeshPosPoint so
			// the body rides with the mount.
			mMountGameObj = mountGameObj;
		
			var mountCfg = mMountGameObj.GetComponent<MountCfg>();

			mMountTrans = mountGameObj.transform;
			var mountMesh = mountCfg.mesh;
			mMountAnimation = mountMesh.animation;

			mMountTrans.parent = mCachedTrans;
			mMountTrans.localPosition = Util.zeroVec3;
			mMountTrans.localRotation = Util.indentityQuaternion;

			var dummyRoot = mountCfg.dummyRoot;
			var dummyCount = dummyRoot.childCount;
			var dummyList = new List<Transform>();
			// Copied to a list first because ReplaceDummyPoint reparents each dummy, which would
			// shift dummyRoot's child indices.
			for (int i = 0; i < dummyCount; i++)
			{
				dummyList.Add(dummyRoot.GetChild(i));
			}
			FixedPositionFlag flag;
			foreach (var dummy in dummyList)
			{
				flag = dummy.GetComponent<FixedPositionFlag>();
				// Every dummy child must carry a FixedPositionFlag; its position picks the table
				// slot to replace.
				ReplaceDummyPoint(flag.fixedPosition, dummy);
			}

			// Only the local position is reset, so the mesh keeps its world rotation and scale
			// from before the reparent.
			mCachedMeshTrans.parent = mountCfg.actorMeshPosPoint;
			mCachedMeshTrans.localPosition = Util.zeroVec3;

			// 将新坐骑的材质也添加到已知材质列表中
			// 已知材质列表曾用于坐标与其它actor的碰撞检测
			var rendererArr = mountGameObj.GetComponentsInChildren<Renderer>();
			foreach (var r in rendererArr)
			{
				var mat = r.material;
				if (mat.HasProperty("_Transparent"))
				{
					mat.SetFloat("_Transparent", 1.0f);
					mRendererThatHasTransparentList.Add(r);
				}

				var instanceID = r.GetInstanceID();
				// Renderers already registered are skipped so Add does not throw. Mount renderers
				// that are new get copies like the body.
				if (mRendererIdAndNewMatUseForCollideDic.ContainsKey(instanceID))
				{
					continue;
				}
				var shaderName = mat.shader.name;
				// 骑着乘坐物件一起播放动作时，交换材质的时候会把骑坐具也交换，因此要将其材质加到材质字典中
				if ((r is SkinnedMeshRenderer || r is MeshRenderer)
					&& string.Compare(shaderName, "SanGuo/CharBody") == 0)
				{
					// 角色碰撞盒目前比本体低绘制队列 1
					var newMat = new Material(mat);
					newMat.renderQueue = mat.renderQueue - 1;
					mRendererIdAndNewMatUseForCollideDic.Add(instanceID, newMat);
					mRendererIdAndOldMatUseForCollideDic.Add(instanceID, mat);
					mCharBodyMeshRendererList.Add(r);
				}
			}
		}

		// 坐骑的人物模型位置需要修改，将老的dummy点替换为坐骑上相应
		// 类型的dummy点
		// 如英雄的龟、白象、赤兔马、骆驼将军、帝姬的赤兔马
		// 每个骑坐具都有这些类型的dummy点
		private void ReplaceDummyPoint(FixedPosition fixePos, Transform dummyPointTrans)
		{
			Transform existingTrans;
			// The mount dummy takes over the bone's name entry, its parent and its fixed-position
			// slot, and gets unit local scale. The old node is detached and destroyed. A dummy
			// whose name matches no node only logs a warning and stays under the mount.
			if (mBoneDic.TryGetValue(dummyPointTrans.name, out existingTrans))
			{
				mFixedPosTransTable[(int)fixePos] = dummyPointTrans;
				dummyPointTrans.parent = existingTrans.parent;
				dummyPointTrans.localScale = Util.oneVec3;
				// Destroy takes effect at frame end, so detaching first keeps the old node out of
				// the parent's children for the rest of the frame.
				existingTrans.parent = null;
				mBoneDic[dummyPointTrans.name] = dummyPointTrans;
				Destroy(existingTrans.gameObject);
			}
			else
			{
				Debug.LogWarning("dummy点类型没问题，名字有问题");
			}
		}

		public Transform cachedTransform
		{
			get { return mCachedTrans; }
		}

		public GameObject cachedGameobject
		{
			get { return mCachedGameobj; }
		}

		/// <summary>
		/// Returns 0 for an animation with no matching attack point.
		/// </summary>
		public float GetAtkDistance(string atkAnim)
		{
			float distance;
			if (mAtkAnimDistanceDic.TryGetValue(atkAnim, out distance))
			{
				return distance;
			}
			else
			{
				return 0;
			}
		}

		public float hitDistance
		{
			get { return mHitDistance; }
		}

		/// <summary>
		/// Returns null when the animation has no attack events.
		/// </summary>
		public AtkTimeEvent[] GetAtkAnimTimeEventArr(string anim)
		{
			AtkTimeEvent[] atkTimeEventArr;
			if (mAtkAnimTimeEventDict.TryGetValue(anim, out atkTimeEventArr))
			{
				return atkTimeEventArr;
			}
			else
			{
				return null;
			}
		}

		public bool IsVisible()
		{
			// activeInHierarchy is false when a parent is inactive, even after SetVisible(true).
			return mCachedGameobj.activeInHierarchy;
		}

		public void SetVisible(bool visible)
		{
			// SetActive is only called when the state actually changes.
			if (mCachedGameobj.activeSelf != visible)
			{
				mCachedGameobj.SetActive(visible);
			}
		}

		public void ChangeAlpha(
			float destAlpha, // 目标递明度
			float timeSpan, // 持续时间
			ChangeAlphaFinishDelegate del, object userData)
		{
			// A fade already running is finished first: its target is applied, becomes the new
			// start, and its callback fires before the new request is handled.
			if (mIsChangingAlpha)
			{
				mIsChangingAlpha = false;
				foreach (var renderer in mRendererThatHasTransparentList)
				{
					renderer.material.SetFloat("_Transparent", mDestAlpha);
				}
				if (!isProp)
				{
					mShadowRenderer.material.SetFloat("_Transparent", mDestAlpha);
				}
				mStartAlpha = mDestAlpha;
				if (mChangeAlphaFinishDel != null)
				{
					mChangeAlphaFinishDel(this, mChangeAlphaEventUserData);
				}
			}
			// Spans below 0.0001 s apply the target at once and call del synchronously. Longer
			// spans only record the fade, and DoUpdate interpolates from mStartAlpha.
			if (timeSpan < 0.0001f)
			{
				foreach (var renderer in mRendererThatHasTransparentList)
				{
					renderer.material.SetFloat("_Transparent", destAlpha);
				}
				if (!isProp)
				{
					mShadowRenderer.material.SetFloat("_Transparent", destAlpha);
				}
				mStartAlpha = destAlpha;
				if (del != null)
				{
					del(this, userData);
				}
			}
			else
			{
				mIsChangingAlpha = true;
				mDestAlpha = destAlpha;
				mChangeAlphaTimeSpan = timeSpan;
				mChangeAlphaStartTime = Time.time;
				mChangeAlphaFinishDel = del;
				mChangeAlphaEventUserData = userData;
			}
		}

		#region moveToPos

		// directly move to pos
		public void MoveToPos(
			Vector3 pos,
			ActorMoveMode actorMoveMode,
			bool changeDirBeforeMove,
			bool useMoveSpeed,
			float moveSpeedOrMoveTime,
			ActorRotateFinishBoforeMoveDelegate rotateFinishDel,
			ActorMoveFinishDelegate moveFinishDel,
			object userData)
		{
			// Starting a move while one is in progress throws. StopMoving ends the current move
			// without its callback.
			if (mIsActorMoving)
			{
				throw new UnityException("wrong!");
			}
		
			if (changeDirBeforeMove)
			{
				// Instant moves skip the turn: rotateFinishDel fires immediately and the actor
				// jumps to pos, keeping its facing.
				if (actorMoveMode == ActorMoveMode.Instant)
				{
					if (rotateFinishDel!= null)
					{
						rotateFinishDel(this, userData);
					}
					ExecuteMoveToPos(pos, actorMoveMode, useMoveSpeed, moveSpeedOrMoveTime, moveFinishDel, userData);
				}
				else
				{
					// The move parameters are boxed into a six-slot array and carried as the
					// rotation's userData. onChangeLookDirUsedForMove unpacks them by the same
					// indices, so both sides must change together.
					var lookDir = pos - cachedTransform.position;
					lookDir.Normalize();
					var data = new object[6];
					data[0] = pos;
					data[1] = actorMoveMode;
					data[2] = useMoveSpeed;
					data[3] = moveSpeedOrMoveTime;
					data[4] = userData;
					data[5] = moveFinishDel;
					mActorRotateFinishBeforeMoveEvent = rotateFinishDel;
					// The turn runs at rotateSpeed, and the move starts from its finish callback,
					// usually in a later DoUpdate. If another ChangeLookDirection call cuts the
					// turn short, it snaps and still invokes this callback, so the move still
					// starts.
					ChangeLookDirection(lookDir, false, false, 0, onChangeLookDirUsedForMove, data);
				}
			}
			else
			{
				if (rotateFinishDel != null)
				{
					rotateFinishDel(this, userData);
				}
				ExecuteMoveToPos(pos, actorMoveMode, useMoveSpeed, moveSpeedOrMoveTime, moveFinishDel, userData);
			}
		}

		// do not call moveFinishDel when call this function
		public void StopMoving()
		{
			// actor之前正在旋转，将提前终止旋转，并跳到旋转的目的方向
			if (mIsRotating)
			{
				// StopChangingLookDirction drops the rotation callback, so a move that was waiting
				// for its turn to finish never starts.
				StopChangingLookDirction();
			}
			// actor之前正在移动，将提前终止移动
			// 复位当前移动任务
			// 并将前端对象移动到设定目标位置
			// 设定回调为空、移动方式设为不移动、用户数据为空
			if (mIsActorMoving)
			{
				mIsActorMoving = false;
				cachedTransform.position = mActorMoveDestPos;
				mActorMoveFinishEvent = null;
				mActorMoveMode = ActorMoveMode.NONE;
				mActorMoveUserData = null;
			}
		}

		private void onChangeLookDirUsedForMove(BattleActor actor, object userData)
		{
			var data = (object[])userData;
			var pos = (Vector3)data[0];
			var actorMoveMode = (ActorMoveMode)(int)data[1];
			var useMoveSpeed = (bool)data[2];
			var moveSpeedOrMoveTime = (float)data[3];
			var userDataUsedForMove = data[4];
			var del = data[5] as ActorMoveFinishDelegate;
			if (mActorRotateFinishBeforeMoveEvent != null)
			{
				// The rotate callback comes from the field set in MoveToPos, not from the packed
				// data, and receives the caller's userData.
				mActorRotateFinishBeforeMoveEvent(this, userDataUsedForMove);
			}
			ExecuteMoveToPos(pos, actorMoveMode, useMoveSpeed, moveSpeedOrMoveTime, del, userDataUsedForMove);
		}

		/// <summary>
		/// Finishes any running move first and reports it with its own callback. It then reads the
		/// new parameters, because that callback may itself start another move.
		/// </summary>
		private void ExecuteMoveToPos(
			Vector3 pos,
			ActorMoveMode actorMoveMode,
			bool useMoveSpeed,
			float moveSpeedOrMoveTime,
			ActorMoveFinishDelegate del,
			object userData)
		{
			// actor之前正在移动，将提前终止移动并执行移动完成后的回调
			// 复位当前移动任务
			// 并将前端对象移动到设定目标位置
			// 先执行term的callback再设置新的移动task的参数
			if (mIsActorMoving)
			{
				mIsActorMoving = false;
				cachedTransform.position = mActorMoveDestPos;
				if (mActorMoveFinishEvent != null)
				{
					mActorMoveFinishEvent(this, mActorMoveMode, mActorMoveUserData);
				}
			}

			// Instant moves set the position and call del synchronously with Instant as the
			// reported mode.
			if (actorMoveMode == ActorMoveMode.Instant)
			{
				mIsActorMoving = false;
				cachedTransform.position = pos;
				if (del != null)
				{
					del(this, ActorMoveMode.Instant, userData);
				}
			}
			else
			{
				mActorMoveStartTime = Time.time;
				mActorMoveStartPos = cachedTransform.position;
				mActorMoveDestPos = pos;
				mActorMoveTranslate = mActorMoveDestPos - mActorMoveStartPos;
				// Every non-instant request is recorded as Fast, which DoUpdate moves linearly and
				// reports to the callback.
				mActorMoveMode = ActorMoveMode.Fast;
				if (useMoveSpeed)
				{
					// With useMoveSpeed the argument is a speed: for example, 10 units at speed 5
					// gives a 2 s move. Otherwise it is the duration itself.
					mActorMoveTimeSpan = mActorMoveTranslate.magnitude / moveSpeedOrMoveTime;
				}
				else
				{
					mActorMoveTimeSpan = moveSpeedOrMoveTime;
				}

				// 请注意。在if (mIsActorMoving)这个判断中是先执行回调，
				// 再为现在这些赋值，这是因为回调可能会嵌套的调用moveToPos
				if (mActorMoveTimeSpan < 0.001f)
				{
					mIsActorMoving = false;
					mActorMoveFinishEvent = null;
					mActorMoveUserData = null;
					cachedTransform.position = pos;
					if (del != null)
					{
						del(this, ActorMoveMode.Fast, userData);
					}
				}
				else
				{
					mIsActorMoving = true;
					mActorMoveFinishEvent = del;
					mActorMoveUserData = userData;
				}
			}
		}

		#endregion

		public void ChangeLookDirection(
			Vector3 lookDir,
			bool isInstant, bool useSpecifiedSpeed, float speed,
			ChangeLookDirFinishDelegate del, object userData)
		{
			// A turn already running snaps to its target and its callback fires before the new
			// direction is applied.
			if (mIsRotating)
			{
				mIsRotating = false;
				cachedTransform.rotation = mDestRotation;
				if (mChangeLookDirFinishDel != null)
				{
					mChangeLookDirFinishDel(this, mRotateFinishEventUserData);
				}
			}
			mChangeLookDirFinishDel = del;
			if (isInstant)
			{
				// Instant turns call del right away. Slow turns store it in
				// mChangeLookDirFinishDel for DoUpdate.
				mCachedTrans.rotation = Quaternion.LookRotation(lookDir);
				if (mChangeLookDirFinishDel != null)
				{
					mChangeLookDirFinishDel(this, userData);
				}
			}
			else
			{
				mIsRotating = true;
				mStartRotation = mCachedTrans.rotation;
				mDestRotation = Quaternion.LookRotation(lookDir, Vector3.up);
				float angleSpeed;
				if (useSpecifiedSpeed)
				{
					angleSpeed = speed;
				}
				else
				{
					angleSpeed = rotateSpeed;
				}
				// For example, a 90-degree turn at 180 degrees per second takes 0.5 s, and
				// DoUpdate lerps by the elapsed fraction.
				mRotateTimeSpan = Quaternion.Angle(mStartRotation, mDestRotation) / angleSpeed;
				mRotateStartTime = Time.time;
				mRotateFinishEventUserData = userData;
			}
		}

		public void StopChangingLookDirction()
		{
			// Finishes at the stored target without invoking the callback and clears both the
			// callback and its userData.
			mIsRotating = false;
			cachedTransform.rotation = mDestRotation;
			mChangeLookDirFinishDel = null;
			mRotateFinishEventUserData = null;
		}

		public void ChangeLookDirection(
			float angle,
			bool isInstant, bool useSpecifiedSpeed, float speed,
			ChangeLookDirFinishDelegate del, object userData)
		{
			if (mIsRotating)
			{
				mIsRotating = false;
				cachedTransform.rotation = mDestRotation;
				if (mChangeLookDirFinishDel != null)
				{
					mChangeLookDirFinishDel(this, mRotateFinishEventUserData);
				}
			}

			var savedRot = mCachedTrans.rotation;
			// Rotating the identity by angle degrees about world up gives a horizontal facing
			// measured from +Z, so 90 gives a forward of +X. The original rotation is restored, so
			// only the direction vector is taken before the vector overload runs.
			mCachedTrans.rotation = Util.indentityQuaternion;
			mCachedTrans.Rotate(Util.upVec3, angle, Space.World);
			var lookDir = mCachedTrans.forward;
			mCachedTrans.rotation = savedRot;

			ChangeLookDirection(lookDir, isInstant, useSpecifiedSpeed, speed, del, userData);
		}

		public void SetPos(Vector3 pos)
		{
			mCachedTrans.position = pos;
		}

		public Vector3 GetPosition()
		{
			return mCachedTrans.position;
		}

		private void PlaySound(int soundId, float delay)
		{		
			mAudioSourceInfo.Play(soundId, delay);
		}

		#region animation

		private void PlayAnimSound(string anim)
		{
			int grpId;
			if (mAnimAndSoundGrpIdDic.TryGetValue(anim, out grpId))
			{
				var soundGrp = DBStore.instance.getSoundGroup(grpId);
				if (soundGrp != null)
				{
					// Probabilities act as cumulative weights on a draw from 0 to 99999. With
					// weights 30000 and 70000, a draw of 45000 is not below 30000 but is below
					// 100000, so index 1 plays. If the weights sum below 100000, a high draw picks
					// nothing and no sound plays.
					int rand = Util.rand.Next(0, 100000);
					int choosen = -1;
					int temp = 0;
					for (int i = 0; i < soundGrp.Probablity.Count; i++)
					{
						temp += soundGrp.Probablity[i];
						if (rand < temp)
						{
							choosen = i;
							break;
						}
					}
					if (choosen != -1)
					{
						PlaySound(soundGrp.SoundList[choosen], soundGrp.ActionList);
					}
				}
			}
		}

		private void onAnimFinish(object userData)
		{
			// Runs when the Timer delay set in DoAnimPostWork ends. If the flag was cleared by
			// Stop or by a newer animation, nothing happens.
			if (mWillTriggerAnimFinishEventLater)
			{
				mWillTriggerAnimFinishEventLater = false;
				// A non-interruptible clip still playing is stopped here so its lock on new
				// animations is released before the finish is reported.
				if (!mCanBeInterrupted)
				{
					if (!string.IsNullOrEmpty(mAnimName)
					    && mCachedAnimOnMeshNode.IsPlaying(mAnimName))
					{
						mCachedAnimOnMeshNode.Stop(mAnimName);
					}
					mCanBeInterrupted = true;
				}

				// 在分发动画播放完成事件之前，先缓存这些变量
				// 这是防止在动画为animFinish时的回调中调用BattleActor::PlayAnim时
				// 如果BattleActor::PlayAnim中又修改了以下2个变量
				// 那么退出onAnimFinish时可能会出现bug。
				var temp = mAnimName;
				var tempUserData = mAnimEventUserData;

				// Cleared before raising the event so a PlayAnim call from a handler can set fresh
				// values.
				mAnimName = String.Empty;
				mAnimEventUserData = null;

				if (actorAnimFinishEvent != null)
				{
					actorAnimFinishEvent(this, temp, tempUserData);
				}
			}
		}

		private void DoAnimPostWork(string anim, object userData)
		{
			PlayAnimSound(anim);

			// 如果在显示另一个动画的时候某动画的animFinish事件还未触发，
			// 则停止等待这个动画的animFinish事件
			if (mWillTriggerAnimFinishEventLater)
			{
				// Cancels the previous wait so an earlier clip's finish cannot be reported after
				// this one starts.
				Timer.Instance.StopDelay(mWaitingAnimFinishDelayId, true);
				mWillTriggerAnimFinishEventLater = false;
			}

			if (actorAnimStartEvent != null)
			{
				actorAnimStartEvent(this, anim, userData);
			}

			var animClip = mCachedAnimOnMeshNode.GetClip(anim);
			if (null == animClip)
			{
				throw new UnityException(string.Format("null == animState, anim = {0}", anim));
			}

			// Only clips that end on their own get a delayed finish. Loop and PingPong clips
			// report their finish immediately in the else branch.
			if (animClip.wrapMode != WrapMode.Loop
			    && animClip.wrapMode != WrapMode.PingPong)
			{
				mWillTriggerAnimFinishEventLater = true;
				// 取得动作 Animation 和 VehicleAnimation 动画长度的较大者作为参考
				float duration = animClip.length;

				if (mMountAnimation != null)
				{
					// The wait uses the longer of body and mount clips: for example, a 1.2 s body
					// clip with a 1.5 s mount clip waits 1.5 s.
					var mountAnimClip = mMountAnimation.GetClip(anim);
					if (null != mountAnimClip && duration < mountAnimClip.length)
					{
						duration = mountAnimClip.length;
					}
				}

				mAnimName = anim;
				mAnimEventUserData = userData;
				// 挂了一个标记后，等待一个duration
				// 等待结束的时候触发的事件，当做onAnimFinish事件没有贡献
				mWaitingAnimFinishDelayId
					= Timer.Instance.StartDelay(duration, true, onAnimFinish, null);
			}
			else
			{
				// Looping clips do not update mAnimEventUserData, since no delayed finish will
				// read it.
				mAnimName = anim;
				mWillTriggerAnimFinishEventLater = false;
				if (actorAnimFinishEvent != null)
				{
					actorAnimFinishEvent(this, anim, userData);
				}
			}
		}

		/// <summary>
		/// Turns off tracking for the previous animation's FollowPos entries and turns it on for
		/// the new one, so only the current clip's points follow.
		/// </summary>
		private void SetFollowPosTraceActive(string followPosBindAnim, bool active)
		{
			List<FollowPos> followPosList;
			if (mAnimFollowPosListDic.TryGetValue(followPosBindAnim, out followPosList))
			{
				foreach (FollowPos followPos in followPosList)
				{
					followPos.SetTraceActive(active);
				}
			}
		}

		public bool IsAnimExist(string anim)
		{
			if (mCachedAnimOnMeshNode.GetClip(anim) == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Releases the lock and cancels the pending finish wait without reporting it. The clip
		/// itself keeps playing.
		/// </summary>
		public void StopPlayAnim()
		{
			mCanBeInterrupted = true;
			if (mWillTriggerAnimFinishEventLater)
			{
				mWillTriggerAnimFinishEventLater = false;
				Timer.Instance.StopDelay(mWaitingAnimFinishDelayId, false);
			}
		}

		/// <summary>
		/// Unlike PlayAnim, raises neither animation event and starts no finish wait, but still
		/// honours the non-interruptible lock and silently skips missing clips. animAfterFinish is
		/// queued to fade in over 0.1 s once the clip completes, on both body and mount.
		/// </summary>
		public void DirectPlayAnim(string anim, bool canBeInterrupted, string animAfterFinish = "")
		{
			if (!mCanBeInterrupted && !string.IsNullOrEmpty(mAnimName) && mCachedAnimOnMeshNode.IsPlaying(mAnimName))
			{
				return;
			}

			if (mCachedAnimOnMeshNode.GetClip(anim) == null)
			{
				return;
			}

			SetFollowPosTraceActive(mAnimName, false);
			SetFollowPosTraceActive(anim, true);

			mCachedAnimOnMeshNode.Play(anim);
			if (!String.IsNullOrEmpty(animAfterFinish))
			{
				mCachedAnimOnMeshNode.CrossFadeQueued(animAfterFinish, 0.1f, QueueMode.CompleteOthers);
			}
			mAnimName = anim;
			mCanBeInterrupted = canBeInterrupted;
			if (mMountAnimation != null)
			{
				var clip = mMountAnimation.GetClip(anim);
				if (null != clip)
				{
					mMountAnimation.Play(anim);
					if (!string.IsNullOrEmpty(animAfterFinish))
					{
						mMountAnimation.CrossFadeQueued(animAfterFinish, 0.1f, QueueMode.CompleteOthers);
					}
				}
			}

			PlayAnimSound(anim);
		}

		/// <summary>
		/// Same flow as DirectPlayAnim but blends into the clip over fadeLength seconds.
		/// </summary>
		public void DirectCrossFadeAnim(string anim, float fadeLength, bool canBeInterrupted, string animAfterFinish = "")
		{
			if (!mCanBeInterrupted && !string.IsNullOrEmpty(mAnimName) && mCachedAnimOnMeshNode.IsPlaying(mAnimName))
			{
				return;
			}
			if (mCachedAnimOnMeshNode.GetClip(anim) == null)
			{
				return;
			}

			SetFollowPosTraceActive(mAnimName, false);
			SetFollowPosTraceActive(anim, true);

			mCachedAnimOnMeshNode.CrossFade(anim, fadeLength);
			if (!String.IsNullOrEmpty(animAfterFinish))
			{
				mCachedAnimOnMeshNode.CrossFadeQueued(animAfterFinish, 0.1f, QueueMode.CompleteOthers);
			}
			mAnimName = anim;
			mCanBeInterrupted = canBeInterrupted;
			if (mMountAnimation != null)
			{
				var clip = mMountAnimation.GetClip(anim);
				if (null != clip)
				{
					mMountAnimation.CrossFade(anim, fadeLength);
					if (!string.IsNullOrEmpty(animAfterFinish))
					{
						mMountAnimation.CrossFadeQueued(animAfterFinish, 0.1f, QueueMode.CompleteOthers);
					}
				}
			}

			PlayAnimSound(anim);
		}

		
		public void PlayAnim(string anim, bool canBeInterrupted, object userData)
		{
			// While a non-interruptible clip is still playing, the request is not played. Start
			// and finish events are raised at once for the requested name, so callers waiting on
			// them carry on.
			if (!mCanBeInterrupted)
			{
				if (anim.CompareTo(kAnimNameIdle) == 0)
				{
					Debug.LogWarning("Wrong!");
				}

				// 如果在站立状态下播放别的动画，有可能过不会马上中断站立的animFinish事件,
				// 因为AnimEvent.COMPLETE触发的时间小于animation doc里动画的实际
				// 播放时间
				if (!string.IsNullOrEmpty(mAnimName) && mCachedAnimOnMeshNode.IsPlaying(mAnimName))
				{
					if (actorAnimStartEvent != null)
					{
						actorAnimStartEvent(this, anim, userData);
					}
					if (actorAnimFinishEvent != null)
					{
						actorAnimFinishEvent(this, anim, userData);
					}
					return;
				}
			}

			// 检查动画资源是否存在，不存在则模拟完成动画播放
			// 检查之后是防止有的时候只是为了得到一个角色的一些属性而创建出角色，而角色身上
			// 并没有该动画。如果触发animFinish事件，可能会导致逻辑的混乱
			if (mCachedAnimOnMeshNode.GetClip(anim) == null)
			{
				if (actorAnimStartEvent != null)
				{
					actorAnimStartEvent(this, anim, userData);
				}
				if (actorAnimFinishEvent != null)
				{
					actorAnimFinishEvent(this, anim, userData);
				}
				return;
			}

			SetFollowPosTraceActive(mAnimName, false);
			SetFollowPosTraceActive(anim, true);

			// Stop clears every playing clip so Play starts the new one from its first frame.
			mCachedAnimOnMeshNode.Stop();
			mCachedAnimOnMeshNode.Play(anim);
			if (mMountAnimation != null)
			{
				var clip = mMountAnimation.GetClip(anim);
				if (null != clip)
				{
					mMountAnimation.Stop();
					mMountAnimation.Play(anim);
				}
			}
			// The lock is set before DoAnimPostWork, whose start-event handlers may try to play
			// another clip.
			mCanBeInterrupted = canBeInterrupted;

			DoAnimPostWork(anim, userData);
		}

		/// <summary>
		/// Same flow as PlayAnim but fades into the clip over fadeLength without stopping other
		/// clips first.
		/// </summary>
		public void CrossAnim(string anim, float fadeLength, bool canBeInterrupted, object userData)
		{
			if (!mCanBeInterrupted && !string.IsNullOrEmpty(mAnimName) && mCachedAnimOnMeshNode.IsPlaying(mAnimName))
			{
				if (actorAnimStartEvent != null)
				{
					actorAnimStartEvent(this, anim, userData);
				}
				if (actorAnimFinishEvent != null)
				{
					actorAnimFinishEvent(this, anim, userData);
				}
				return;
			}

			// 检查动画资源是否存在，不存在则模拟完成动画播放
			// 检查之后是防止有的时候只是为了得到一个角色的一些属性而创建出角色，而角色身上
			// 并没有该动画。如果触发animFinish事件，可能会导致逻辑的混乱
			if (mCachedAnimOnMeshNode.GetClip(anim) == null)
			{
				if (actorAnimStartEvent != null)
				{
					actorAnimStartEvent(this, anim, userData);
				}
				if (actorAnimFinishEvent != null)
				{
					actorAnimFinishEvent(this, anim, userData);
				}
				return;
			}

			SetFollowPosTraceActive(mAnimName, false);
			SetFollowPosTraceActive(anim, true);

			mCachedAnimOnMeshNode.CrossFade(anim, fadeLength);
			if (mMountAnimation != null)
			{
				var clip = mMountAnimation.GetClip(anim);
				if (null != clip)
				{
					mMountAnimation.CrossFade(anim, fadeLength);
				}
			}
			mCanBeInterrupted = canBeInterrupted;

			DoAnimPostWork(anim, userData);
		}

		private float GetAnimClipLength(AnimationClip animClip)
		{
			if (animClip == null)
			{
				return 0.0f;
			}
			else
			{
				return animClip.length;
			}
		}

		/// <summary>
		/// Returns the longer of body and mount clip lengths, with a missing clip counted as 0; for
		/// example, only a 2 s mount clip gives 2.
		/// </summary>
		public float GetAnimLength(string anim)
		{
			if (null == mMountAnimation)
			{
				return GetAnimClipLength(mCachedAnimOnMeshNode.GetClip(anim));
			}
			var temp = mMountAnimation.GetClip(anim);
			if (null == temp)
			{
				return GetAnimClipLength(mCachedAnimOnMeshNode.GetClip(anim));;
			}
			else
			{
				var tmp1 = GetAnimClipLength(mCachedAnimOnMeshNode.GetClip(anim));
				var tmp2 = temp.length;
				if (tmp1 > tmp2)
				{
					return tmp1;
				}
				else
				{
					return tmp2;
				}
			}	
		}

		public WrapMode GetAnimWrapMode(string anim)
		{
		    // Throws for an animation with no state on the Mesh node.
		    var animState = mCachedAnimOnMeshNode[anim];
		    if (animState != null)
		    {
		        return animState.wrapMode;
		    }
		    throw new UnityException(string.Format("anim {0} not found! ModelName = {1}", anim, name));
		}

		#endregion

		// 复位该对象的位置，转向，动作为空闲状态
		// 如果之前在移动，则前端对象移动到目标位置，并且不触发除了动画结束外的任何事件
		// 如果此时正在改变透明度，则改变到要改到的透明度，并且不触发除了动画结束外的任何事件
		public void Stop()
		{
			// 如果之前在移动，则将对象移动到目的停止
			// 但是不触发移动结束事件
			if (mIsActorMoving)
			{
				// No callback fires here for move, turn, fade or jump; each operation just snaps
				// to its end state.
				mIsActorMoving = false;
				cachedTransform.position = mActorMoveDestPos;
			}

			// 如果之前在旋转，则将对象的朝向移动到目的方向
			// 但是不触发旋转结束事件
			if (mIsRotating)
			{
				mIsRotating = false;
				cachedTransform.rotation = mDestRotation;
			}

			
			if (mWillTriggerAnimFinishEventLater)
			{
				// Clearing the flag makes the still-scheduled Timer callback a no-op, so no finish
				// event is reported for the interrupted clip.
				mWillTriggerAnimFinishEventLater = false;
			}

			// Idle plays without changing mAnimName or mCanBeInterrupted.
			mCachedAnimOnMeshNode.Play(kAnimNameIdle);

			if (mIsChangingAlpha)
			{
				mIsChangingAlpha = false;
				foreach (var renderer in mRendererThatHasTransparentList)
				{
					// Unlike StopAllWaitings, a running fade is reset to opaque 1 rather than its
					// target.
					renderer.material.SetFloat("_Transparent", 1.0f);
				}
				if (!isProp)
				{
					mShadowRenderer.material.SetFloat("_Transparent", 1.0f);
				}
				mStartAlpha = 1.0f;
			}

			if (mIsJumping)
			{
				mIsJumping = false;
				mCachedTrans.position = mJumpStartPos;
				MakeShadowOnTerrain();
			}
		}

		/// <summary>
		/// Must be called every frame by the owner. Each running operation derives its elapsed
		/// fraction from Time.time and its start time. At the end it clears its flag and snaps to
		/// the end value before invoking its callback, so a callback may start a new operation of
		/// the same kind.
		/// </summary>
		public void DoUpdate()
		{
			// 移动时需要Update
			// 移动的特效类型有快速/慢速/瞬移,指毫开敌人，角色直接跳到身边进行攻击
			if (mIsActorMoving)
			{
				if (mActorMoveMode == ActorMoveMode.Fast)
				{
					float passTime = Time.time - mActorMoveStartTime;
					float early = passTime / mActorMoveTimeSpan;
					if (early < 1.0f)
					{
						// Linear: a 2 s move from (0,0,0) to (10,0,0) is at (2.5,0,0) after 0.5 s.
						cachedTransform.position = mActorMoveStartPos + early * mActorMoveTranslate;
					}
					else
					{
						mIsActorMoving = false;
						cachedTransform.position = mActorMoveDestPos;

						if (mActorMoveFinishEvent != null)
						{
							mActorMoveFinishEvent(this, mActorMoveMode, mActorMoveUserData);
						}
					}
				}
				else
				{
					// 在ActorMoveMode.Instant情况下，去将最后一帧的位置直接设定到最后即可
					float passTime = Time.time - mActorMoveStartTime;
					if (passTime >= mActorMoveTimeSpan)
					{
						mIsActorMoving = false;
						cachedTransform.position = mActorMoveDestPos;
						if (mActorMoveFinishEvent != null)
						{
							mActorMoveFinishEvent(this, mActorMoveMode, mActorMoveUserData);
						}
					}
				}
			}

			// 旋转过程中需要Update
			if (mIsRotating)
			{
				float passTime = Time.time - mRotateStartTime;
				
				float early = passTime / mRotateTimeSpan;
				if (early < 1.0f)
				{
					// The lerp runs from the rotation captured at the start, not from the current
					// one, so the pace stays even.
					cachedTransform.rotation = Quaternion.Lerp(mStartRotation, mDestRotation, early);
				}
				else
				{
					mIsRotating = false;
					cachedTransform.rotation = mDestRotation;
					if (mChangeLookDirFinishDel != null)
					{
						mChangeLookDirFinishDel(this, mRotateFinishEventUserData);
					}
				}
			}

			// 改变透明度的过程中需要Update
			// actor消失/出现、逆天神将怪独角兽出现(独角兽出场时，士兵跳着变得半透明，逆战神将怪出现的情况)
			if (mIsChangingAlpha)
			{
				float passTime = Time.time - mChangeAlphaStartTime;
				float early = passTime / mChangeAlphaTimeSpan;
				if (early < 1.0f)
				{
					// Linear: fading from 1 to 0 over 0.5 s gives 0.5 after 0.25 s.
					float alpha = early * (mDestAlpha - mStartAlpha) + mStartAlpha;
					foreach (var renderer in mRendererThatHasTransparentList)
					{
						renderer.material.SetFloat("_Transparent", alpha);
					}

					if (!isProp)
					{
						mShadowRenderer.material.SetFloat("_Transparent", alpha);
					}
				}
				else
				{
					mIsChangingAlpha = false;
					foreach (var renderer in mRendererThatHasTransparentList)
					{
						renderer.material.SetFloat("_Transparent", mDestAlpha);
					}
					if (!isProp)
					{
						mShadowRenderer.material.SetFloat("_Transparent", mDestAlpha);
					}
					mStartAlpha = mDestAlpha;
					if (mChangeAlphaFinishDel != null)
					{
						mChangeAlphaFinishDel(this, mChangeAlphaEventUserData);
					}
				}
			}

			// 跳跃过程中需要Update
			if (mIsJumping)
			{
				var now = Time.time;
				var passTime = now - mJumpingStartTime;
				if (passTime < mJumpingTime)
				{
					// With impulse 20 and acceleration -80, the height after 0.25 s is (20 - 10) *
					// 0.25 = 2.5, the peak, and after 0.5 s it is back to 0. Only y changes, and
					// the shadow is pinned to the ground each frame.
					float y = (mJumpV0 + 0.5f * msJumpAcc * passTime) * passTime; // = V0*t + 0.5*a*(t^2)
					msTmpVec3 = mJumpStartPos;
					msTmpVec3.y += y;
					mCachedTrans.position = msTmpVec3;
					MakeShadowOnTerrain();
				}
				else
				{
					mIsJumping = false;
					// The jump always lands back at its start position.
					mCachedTrans.position = mJumpStartPos;
					MakeShadowOnTerrain();
					if (mJumpFinishDel != null)
					{
						mJumpFinishDel();
					}
				}
			}
		}

		/// <summary>
		/// 停止且调掉所有已经开始的特效
		/// </summary>
		public void StopAllWaitings(bool callDelegate)
		{
			// 如果之前在移动，则在这里处理移动停止效果
			// 1. 将对象移动到目的停止
			// 2. 触发该操作对应的移动中止回调
			if (mIsActorMoving)
			{
				// 终止移动
				mIsActorMoving = false;
				// callDelegate decides whether each snapped operation's finish callback fires. The
				// stored callbacks themselves are not cleared here.
				cachedTransform.position = mActorMoveDestPos;

				// 执行该操作的中止回调
				if (callDelegate)
				{
					if (mActorMoveFinishEvent != null)
					{
						mActorMoveFinishEvent(this, mActorMoveMode, mActorMoveUserData);
					}
				}
			}

			// 如果之前在旋转，则将对象的朝向移动到目的方向
			// 并触发旋转结束事件
			if (mIsRotating)
			{
				mIsRotating = false;
				cachedTransform.rotation = mDestRotation;
				if (callDelegate)
				{
					if (mChangeLookDirFinishDel != null)
					{
						mChangeLookDirFinishDel(this, mRotateFinishEventUserData);
					}
				}
			}
		
			if (mIsChangingAlpha)
			{
				mIsChangingAlpha = false;
				foreach (var renderer in mRendererThatHasTransparentList)
				{
					renderer.material.SetFloat("_Transparent", mDestAlpha);
				}
				if (!isProp)
				{
					mShadowRenderer.material.SetFloat("_Transparent", mDestAlpha);
				}
				mStartAlpha = mDestAlpha;
				if (callDelegate)
				{
					if (mChangeAlphaFinishDel != null)
					{
						mChangeAlphaFinishDel(this, mChangeAlphaEventUserData);
					}
				}
			}

			if (mIsJumping)
			{
				mIsJumping = false;
				mCachedTrans.position = mJumpStartPos;
				MakeShadowOnTerrain();
				if (callDelegate && 
					mJumpFinishDel != null)
				{
					mJumpFinishDel();
				}
			}
		}

		private void MakeShadowOnTerrain()
		{
			// Props have no shadow transform. For others, the shadow's world y is pinned to 0
			// while the actor is lifted.
			if (mShadowTrans != null)
			{
				msTmpVec3 = mShadowTrans.position;
				msTmpVec3.y = 0.0f;
				mShadowTrans.position = msTmpVec3;
			}
		}

		private void InitFixedTransArr()
		{
			// Ten slots, so every FixedPosition value must be below 10. When two flags share a
			// position, the one found later overwrites the earlier.
			int maxValue = 10;
			mFixedPosTransTable = new Transform[maxValue];
			for (int i = 0; i < maxValue; i++)
			{
				mFixedPosTransTable[i] = null;
			}

			FixedPositionFlag[] flagArr = GetComponentsInChildren<FixedPositionFlag>();
			{
				int count = flagArr.Length;
				for (int index = 0; index < count; index++)
				{
					var i = (int)(flagArr[index].fixedPosition);
					mFixedPosTransTable[i] = flagArr[index].transform;
				}
			}
		}

		private void InitAtkAndHitDistance()
		{
			// The root's x and z are kept and its y is replaced by each point's y, so only the
			// horizontal offset counts. For example, root (0,0,0) and point (3,2,4) give 5.
			var posXZ = cachedTransform.position;

			// Looks under the EntRoot node that CreateInstanceFromAsset creates. The child names
			// become the keys GetAtkDistance is queried with, and a repeated name makes Add throw.
			var parentTrans = cachedTransform.FindChild(kEntityNodeName).FindChild("AtkPoiontList");
			if (null != parentTrans)
			{
				int count = parentTrans.childCount;
				for (int index = 0; index < count; index++)
				{
					var atkTargetTrans = parentTrans.GetChild(index);
					var pos = atkTargetTrans.position;
					// 确保差距在y轴为0的水平面做比较
					// 请注意(x1,y1,z1)与(x2,y2,z2)的距离只有当y1 = y2时才能这样比较
					posXZ.y = pos.y;
					float distance = Vector3.Distance(posXZ, pos);
					mAtkAnimDistanceDic.Add(atkTargetTrans.name, distance);
				}
			}

			// Requires a node flagged ActorHitPoint; its horizontal distance from the root becomes
			// hitDistance.
			var hitPointTrans = GetFixedTrans(FixedPosition.ActorHitPoint);
			var hitPointPos = hitPointTrans.position;
			posXZ.y = hitPointPos.y;
			mHitDistance = Vector3.Distance(hitPointPos, posXZ);
		}

		public Transform GetFixedTrans(FixedPosition fixedPos)
		{
			// Returns null for a position with no flagged node.
			return mFixedPosTransTable[(int)fixedPos];
		}

		public Transform GetBone(string boneName)
		{
			Transform trans;
			if (mBoneDic.TryGetValue(boneName, out trans))
			{
				return trans;
			}
			Debug.LogError("bone not found! boneName = " + boneName);
			return null;
		}

		private void InitBoneDic()
		{
			// true includes inactive nodes, and only the first transform returned for a given name
			// is kept.
			var transList = cachedTransform.GetComponentsInChildren<Transform>(true);
			foreach (var trans in transList)
			{
				if (!mBoneDic.ContainsKey(trans.name))
				{
					mBoneDic.Add(trans.name, trans);
				}
			}
		}

		#region jump

		public void Jump(float impulse, JumpFinishDelegate jumpFinishDel)
		{
			// A jump already in progress wins: the new request's callback fires at once and the
			// running jump continues unchanged.
			if (mIsJumping)
			{
				if (jumpFinishDel != null)
				{
					jumpFinishDel();
				}
			}
			else
			{
				mJumpFinishDel = jumpFinishDel;
				mIsJumping = true;
				mJumpV0 = impulse;
				// V0/acc*2就是空中持续的时间
				mJumpingTime = -mJumpV0 / msJumpAcc * 2;
				mJumpStartPos = mCachedTrans.position;
				mJumpingStartTime = Time.time;
			}
		}

		#endregion

		/// <summary>
		/// Serializable so Unity can store animTimeEventArr set up in the editor.
		/// </summary>
		[Serializable]
		// 只有定义在MonoBehaviour派生类中的类型的field才可以被unity序列化
		public class AnimTimeEvent
		{
			// anim字段作为AtkTimeEvent[]的key值
			public string anim;
			public AtkTimeEvent[] atkTimeEventArr;

			/// <summary>
			/// 对攻击动画的事件进行排序，是为了方便通过攻击组号查找攻击组，而
			/// 不用遍历整个列表
			/// </summary>
			public void Sort()
			{
				int id;

				var count = atkTimeEventArr.Length;
				// An animation entry with no events throws.
				if (count == 0)
				{
					throw new UnityException("wrong!");
				}
				var tmpArr = new AtkTimeEvent[count];

				for (int i = 0; i < count; i++)
				{
					string temp;
					// The event number is read from the seventh character of the id, or the
					// seventh and eighth for 8-character ids, and the event goes to slot number
					// minus 1. Numbers must run from 1 to the array length, each once, for every
					// slot to be filled. For example, an 8-character id ending in 12 goes to slot
					// 11.
					if (atkTimeEventArr[i].eventId.Length == 7)
					{
						temp = atkTimeEventArr[i].eventId.Substring(6,1);
					}
					else if (atkTimeEventArr[i].eventId.Length == 8)
					{
						temp = atkTimeEventArr[i].eventId.Substring(6,2);
					}
					else
					{
						throw new UnityException(
							string.Format("Sort Error, anim = {0},eventId = {1}", anim, atkTimeEventArr[i].eventId));
					}

					if (int.TryParse(temp, out id))
					{
						tmpArr[id-1] = atkTimeEventArr[i];
					}
					else
					{
						throw new UnityException("wrong! " + atkTimeEventArr[i].eventId);
					}
				}
				// Replaces the array, so references taken before this call still see the old
				// order.
				atkTimeEventArr = tmpArr;
			}
		}
	}
}
