/*
 * Inspector data linking guide steps to the skill ids they focus on.
 */
using UnityEngine;
using System.Collections.Generic;
namespace Battle
{
    public class GuideTip : MonoBehaviour
    {
        public List<int> reportIdx;         // 引导对应的步骤
        public List<int> focusSkillIdList;  // 聚焦的技能
    }
}
