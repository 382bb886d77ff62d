/*
 * Pairs an effect's end event with its finish event, which also covers the damage or cure numbers;
 * both are null by default.
 */
using UnityEngine;


namespace Battle
{
    // 特效与它的目标的设置
    public class EffectEvtGrp
    {
        public Event endEvt;            // Effect的End的事件 
        public Event finishEvt;         // 特效播放完成，包括特效和伤害或治疗数字的完毕。

        public EffectEvtGrp()
        {
            endEvt = null; finishEvt = null;
        }

        public EffectEvtGrp(Event theEndEvt, Event theFinishEvt)
        {
            endEvt = theEndEvt; finishEvt = theFinishEvt;
        }
    }   
}
