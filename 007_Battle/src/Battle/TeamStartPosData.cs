/*
 * Reads a scene's FightBorn row and derives, for each enemy team, a start position, a destination
 * position and whether the team must run between them. All three lists are built once in the
 * constructor. The getters return those same list objects, so callers share them.
 */
using System.Collections.Generic;
using SanGuo.DB;
namespace Battle
{
    public class TeamStartPosData
    {
        private List<int> mTeamStartPosList;
        private List<int> mTeamDestPosList;
        private List<bool> mNeedRunList;

        public TeamStartPosData(int sceneId)
        {
            mTeamStartPosList = new List<int>();
            mTeamDestPosList = new List<int>();
            mNeedRunList = new List<bool>();
            // Without a FightBorn row, one team is assumed that starts at 2 and ends at 3, so it
            // runs.
            FightBorn fightBorn = DBStore.instance.getFightBorn(sceneId);
            if (fightBorn == null)
            {
                mTeamStartPosList.Add(2);
                mTeamDestPosList.Add(3);
            }
            else
            {
                int teamCount = fightBorn.MonsterBorn.Count;
                for (int i = 0; i < teamCount; i++)
                {
                    // Each later team starts where the previous team stopped. Example: MonsterBorn
                    // [3, 5, 5] gives starts [2, 3, 5], destinations [3, 5, 5] and run flags
                    // [true, true, false].
                    if (i > 0)
                    {
                        mTeamStartPosList.Add(fightBorn.MonsterBorn[i - 1]);
                    }
                    else
                    {
                        mTeamStartPosList.Add(fightBorn.MonsterBorn[i] - 1);
                    }
                    mTeamDestPosList.Add(fightBorn.MonsterBorn[i]);
                }

            }
            for (int i = 0; i < mTeamDestPosList.Count; i++)
            {
                // Running is needed only when the start is strictly below the destination; equal
                // positions give false.
                if (mTeamStartPosList[i] < mTeamDestPosList[i])
                {
                    mNeedRunList.Add(true);
                }
                else
                {
                    mNeedRunList.Add(false);
                }
            }
        }
        /// <summary>
        /// 获取敌方出现的梯队
        /// </summary>
        /// <returns></returns>
        public List<int> GetTeamStartPosList()
        {
            return mTeamStartPosList;
        }
        /// <summary>
        /// 获取敌方人员的起始位置
        /// </summary>
        /// <returns></returns>
        public List<int> GetTeamDestPosList()
        {
            return mTeamDestPosList;
        }
        /// <summary>
        /// 获取每个梯队是否需要跑动
        /// </summary>
        /// <returns></returns>
        public List<bool> GetTeamNeedRunList()
        {
            return mNeedRunList;
        }

        public int GetEnemyTeamCount()
        {
            return mTeamDestPosList.Count;
        }
    }

}
