/*
 * Tracks which parent events each child action still depends on, keyed by child action id.
 * BuildRelation and RemoveRelation add and drop one parent per call, and hasNoAnyParentEvt tells
 * when a child has none left.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle {
	public class RelationInfo {
		/// <summary>
		/// Maps a child action id to a set of parent event ids, held as inner dictionary keys whose
		/// values repeat the key.
		/// </summary>
		private Dictionary<int , Dictionary<int , int>> mChildActionIdAndParentEvtDicDic;

		private bool mSaveStepRelationInfo;

		public RelationInfo()	{
			mChildActionIdAndParentEvtDicDic = new Dictionary<int, Dictionary<int, int>>();
		}

		/// <summary>
		/// Builds a new inner dictionary for each child, so later edits to the copy do not reach
		/// the source.
		/// </summary>
		public RelationInfo(RelationInfo info)	{
			mChildActionIdAndParentEvtDicDic = new Dictionary<int, Dictionary<int, int>>();
			int childActionId;
			Dictionary<int , int> parentInfo1;
			Dictionary<int , int> parentInfo2;
			foreach (KeyValuePair<int , Dictionary<int , int>> node in info.mChildActionIdAndParentEvtDicDic) {
				childActionId = node.Key;
				parentInfo1 = node.Value;
				parentInfo2 = new Dictionary<int , int>(parentInfo1);
				mChildActionIdAndParentEvtDicDic.Add(childActionId , parentInfo2);
			}
		}

		/// <summary>
		/// Adding the same parent twice is ignored, so a pair counts once.
		/// </summary>
		public void BuildRelation(int parentEvtId , int childActionId)	{
			Dictionary<int , int> parentEvtIdAndChildActionIdDic;
			if (mChildActionIdAndParentEvtDicDic.TryGetValue(childActionId , out parentEvtIdAndChildActionIdDic)) {
				if (!parentEvtIdAndChildActionIdDic.ContainsKey(parentEvtId)) {
					parentEvtIdAndChildActionIdDic.Add(parentEvtId , parentEvtId);
				}
			} else {
				parentEvtIdAndChildActionIdDic = new Dictionary<int , int>();
				parentEvtIdAndChildActionIdDic.Add(parentEvtId , parentEvtId);
				mChildActionIdAndParentEvtDicDic.Add(childActionId , parentEvtIdAndChildActionIdDic);
			}
		}

		/// <summary>
		/// Does nothing when the child or pair is unknown; an emptied inner dictionary stays in
		/// place.
		/// </summary>
		public void RemoveRelation(int parentEvtId , int childActionId)	{
			Dictionary<int , int> parentEvtIdAndChildActionIdDic;
			if (mChildActionIdAndParentEvtDicDic.TryGetValue(childActionId , out parentEvtIdAndChildActionIdDic)) {
				parentEvtIdAndChildActionIdDic.Remove(parentEvtId);
			}
		}

		/// <summary>
		/// Returns true for an unknown child or an empty set. After BuildRelation(5,10),
		/// BuildRelation(7,10) and RemoveRelation(5,10), child 10 still has parent 7, so it returns
		/// false.
		/// </summary>
		public bool hasNoAnyParentEvt(int childActionId)	{
			Dictionary<int , int> parentEvtIdAndChildActionIdDic;
			if (mChildActionIdAndParentEvtDicDic.TryGetValue(childActionId , out parentEvtIdAndChildActionIdDic)) {
				if (parentEvtIdAndChildActionIdDic.Count > 0) {
					return false;
				} else {
					return true;
				}
			} else {
				return true;
			}
		}

		public void DebugParentEvtIdList(int childActionId)	{
			Dictionary<int , int> parentEvtIdAndChildActionIdDic;
			if (mChildActionIdAndParentEvtDicDic.TryGetValue(childActionId , out parentEvtIdAndChildActionIdDic)) {
				if (parentEvtIdAndChildActionIdDic.Count > 0) {
					string parentIdListStr = string.Empty;
					foreach (KeyValuePair<int , int> node in parentEvtIdAndChildActionIdDic) {
						parentIdListStr += node.Key.ToString() + " ";
					}
					Debug.LogWarning("ParentId List = " + parentIdListStr);
				} else {
					Debug.LogWarning("ParentId List =");
				}
			} else {
				Debug.LogWarning("ParentId List =");
			}
		}
	}
}
