/*
 * Hands out queued action trees one per call, seeded with a single tree built from the story
 * table's battle start event. Restore clears the queue and re-seeds that same start tree.
 */
namespace Battle {
    using System.Collections.Generic;

    class BattleCommandCenter : IBattleCommandCenter {
        private Queue<ActionTree> mActionTreeQueue;

        public BattleCommandCenter() {
            mActionTreeQueue = new Queue<ActionTree>();
            ActionTree ElapsedAction = new ActionTree(StoryTable.Instance.GetBattleStartEvent());
            mActionTreeQueue.Enqueue(ElapsedAction);
        }

        public ActionTree GetNextActionTree() {
            if (mActionTreeQueue.Count > 0) {
                return mActionTreeQueue.Dequeue();
            }
            // Returns null once the queue is drained, so callers must check before using the
            // result.
            return null;
        }

        public void Restore() {
            mActionTreeQueue.Clear();
            ActionTree ElapsedAction = new ActionTree(StoryTable.Instance.GetBattleStartEvent());
            mActionTreeQueue.Enqueue(ElapsedAction);
        }
    }
}
