/*
 * Action that shows a number with optional words floating at an actor's attachment point. It does
 * not end immediately: its end event is reported only once the figure is actually shown. For
 * queued figures that waits until the fly-word queue picked by queueId calls back; persistent and
 * non-queued figures are shown at once.
 */
using UnityEngine;

namespace Battle
{
    public class ShowFigureAction : HudAction
    {
        public int actorId;
        public string preWordId;
        public string figurePrefix;
        public int figure;
        public bool showSgn = true;
        public SgnBeforeZero sgnBeforeZero;
        public bool showPercent = false;
        public string postWordId;
        public CharacterCombination.AlignMode alignMode = CharacterCombination.AlignMode.Middle;
        public int depth = 1;
        public string flyWordStyle;
        public bool isForever;
        public string idWhenForever;
        public bool isQueuedShow = true;
        public int queueId;
        public int queuePriority;
        public FlyWorldGradientType gradientColorType = FlyWorldGradientType.None;
        public Color Stroke=Color.white;

        BattleSceneSys mBattleSceneSys;
        BattleHudSys mBattleHudSys;
        Vector2 mTmpVec2;
        protected override bool IsImmediateEnd()
        {
            return false;
        }


        /// <summary>
        /// Builds and shows the figure. It is called either directly or by the fly-word queue, so
        /// it reads the systems stored by onDoAction rather than taking them as parameters.
        /// </summary>
        void onDequeue()
        {
            MultiSegmentFly multiSegmentFly = FlyWordCfgMgr.Instance.GetMultiSegmentFly(flyWordStyle);
            // An unknown style falls back to the status style, and the field itself is
            // overwritten, so later uses of flyWordStyle also see the fallback.
            if(null == multiSegmentFly)
            {
                flyWordStyle = BattleGlobal.flyWordStyle_Status;
                multiSegmentFly = FlyWordCfgMgr.Instance.GetMultiSegmentFly(flyWordStyle);
            }

            Transform dummy = mBattleSceneSys.GetActorFixedTrans(actorId, multiSegmentFly.actorDummyPoint);
            // The text is shifted by a fixed offset of (0, 15) from the attachment point.
            mTmpVec2.Set(0f, 15f);
            Vector2 offset = mTmpVec2;

            FlyFigureParam flyFigureParam = new FlyFigureParam();
            flyFigureParam.preWordId = preWordId;
            flyFigureParam.figurePrefix = figurePrefix;
            // In percent mode the figure is divided by 1000 and rounded, for example 12340 becomes
            // 12.
            if (showPercent)
            {
                flyFigureParam.figure = Mathf.RoundToInt(figure / 1000f);
            }
            else
            {
                flyFigureParam.figure = figure;
            }
            flyFigureParam.showSgn = showSgn;
            flyFigureParam.sgnBeforeZero = sgnBeforeZero;
            flyFigureParam.isPercent = showPercent;
            flyFigureParam.postWordId = postWordId;
            flyFigureParam.alignMode = alignMode;
            flyFigureParam.gradientColorType = gradientColorType;

            int tPixel = 0;
            if(!BattleGlobal.battleFontCloseToDic.TryGetValue(figurePrefix, out tPixel))
            {
                tPixel = 0;
            }
            flyFigureParam.closeToPixel = tPixel;
            mBattleHudSys.ShowFigureAt3DPos(
                flyFigureParam, dummy, offset, flyWordStyle, depth,
                isForever, idWhenForever);

            // Reported after showing, so actions waiting on this figure run once it is on screen,
            // not when it is queued.
            NotifyActionEventHappen(GetEndEvent());
        }        

        /// <summary>
        /// isForever takes precedence over isQueuedShow.
        /// </summary>
        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            mBattleSceneSys = battleSceneSys;
            mBattleHudSys = battleHudSys;

            if (isForever)
            {
                onDequeue();
            }
            else
            {
                if (isQueuedShow)
                {
                    FlyWordQueueMgr.Instance.GetFlyWordQueue(queueId).Enqueue(
                        onDequeue, queuePriority);
                }
                else
                {
                    onDequeue();
                }
            }
            
        }
    }
}
