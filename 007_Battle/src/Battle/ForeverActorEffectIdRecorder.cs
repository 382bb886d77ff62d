/*
 * Keeps a list of effect id strings for each actor id, reached through a shared, lazily created
 * instance. Record appends ids and keeps duplicates. Remove drops one match and leaves the list in
 * place, even when it becomes empty. GetActorEffectIdList returns the stored list itself, or null
 * for an unknown actor, and Clear forgets every actor.
 */
using System.Collections.Generic;

namespace Battle
{
    /// <summary>
    /// 用途, 没有结束较远的活动角色特效Id列表
    /// </summary>
    public class ForeverActorEffectIdRecorder
    {
        /// <summary>
        /// <actorId, actorEffectIdList>
        /// </summary>
        private Dictionary<int, List<string>> mData = new Dictionary<int, List<string>>();

        public ForeverActorEffectIdRecorder()
        {

        }

        #region 单例

        private static ForeverActorEffectIdRecorder msInstance = null;

        /// <summary>
        /// Creates the instance on first access, without locking.
        /// </summary>
        public static ForeverActorEffectIdRecorder Instance
        {
            get
            {
                if (msInstance == null)
                {
                    msInstance = new ForeverActorEffectIdRecorder();
                }
                return msInstance;
            }
        }

        #endregion

        public void Clear()
        {
            mData.Clear();
        }

        public void Record(int actorId, string actorEffectId)
        {
            List<string> effectIdList;
            if (mData.TryGetValue(actorId, out effectIdList))
            {
                // Duplicate ids are kept, so the same id can appear more than once.
                effectIdList.Add(actorEffectId);
            }
            else
            {
                effectIdList = new List<string>();
                effectIdList.Add(actorEffectId);
                mData.Add(actorId, effectIdList);
            }
        }

        public void Remove(int actorId, string actorEffectId)
        {
            List<string> effectIdList;
            if (mData.TryGetValue(actorId, out effectIdList))
            {
                // List.Remove drops only the first match. An emptied list stays, so the getter
                // then returns an empty list instead of null.
                effectIdList.Remove(actorEffectId);
            }
        }

        /// <summary>
        /// 返回整体个角色的特效Id列表, 供外部只读操作
        /// 返回null表示没有找到
        /// </summary>
        public List<string> GetActorEffectIdList(int actorId)
        {
            List<string> effectIdList;
            if (mData.TryGetValue(actorId, out effectIdList))
            {
                // Returns the stored list itself, so any change a caller makes alters the record.
                return effectIdList;
            }
            else
            {
                return null;
            }
        }
    }
}
