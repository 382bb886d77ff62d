/*
 * Drives the action trees of a battle. Init stores the scene, the HUD and the command center once;
 * Launch takes the next tree from the command center and fires its start event; DoUpdate drains
 * that tree's queue on each call. Launch and DoUpdate do nothing before Init or after UnInit.
 * Restore and Stop drop the current tree, and Init, Restore and UnInit reset the HUD actor id
 * counter to 0.
 */
using UnityEngine;
using Battle;

namespace Battle
{
    public class Executor
    {
        BattleSceneSys mBattleSceneSys;

        BattleHudSys mBattleHudSys;

        IBattleCommandCenter mBattleCommandCenter;
            
        ActionTree mCurActionTree;

        public Executor()
        {
            mCurActionTree = null;
            mInited = false;
        }

        bool mInited;
        public bool Inited
        {
            get
            {
                return mInited;
            }
        }

        public void Init(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys, IBattleCommandCenter commandCenter)
        {
            if(mInited)
            {
                return;
            }
            
            mBattleCommandCenter = commandCenter;

            mBattleSceneSys = battleSceneSys;
            mBattleHudSys = battleHudSys;

            HudActorIdMgr.hudActorCommonIdCount = 0;

            mInited = true;
        }

        /// <summary>
        /// Calls the command center without checking mInited, so Init must have run first.
        /// </summary>
        public void Restore()
        {
            mBattleCommandCenter.Restore();
            
            HudActorIdMgr.hudActorCommonIdCount = 0;            

            mCurActionTree = null;
        }
        
        public void Stop()
        {
            mCurActionTree = null;
        }

        public void UnInit()
        {
            if(!mInited)
            {
                return;
            }

            HudActorIdMgr.hudActorCommonIdCount = 0;
            mBattleSceneSys = null;
            mBattleHudSys = null;
            mBattleCommandCenter = null;
            mInited = false;
        }

        /// <summary>
        /// The relation info is cloned before the tree is fetched, so in non-traditional mode the
        /// readiness checks start from every recorded edge; a null tree leaves DoUpdate nothing to
        /// run.
        /// </summary>
        public void Launch()
        {
            if(!mInited)
            {
                return;
            }

            Action.CloneRelationInfo();
            mCurActionTree = mBattleCommandCenter.GetNextActionTree();
            if (mCurActionTree != null)
            {
                mCurActionTree.Execute();
            }
        }

        public void DoUpdate()
        {
            if(!mInited)
            {
                return;
            }
            if (mCurActionTree != null)
            {                             
                mCurActionTree.DoUpdate(mBattleSceneSys, mBattleHudSys);                
            }
        }

        Vector3 mTmpVec3 = new Vector3(0,0,0);

    }    
}
