/*
 * Immediate-end action that replaces the content of the persistent floating figure identified by
 * idWhenForever with a figure built from these fields.
 */
namespace Battle
{
    public class SetForeverFlyFigureContentAction : HudAction
    {
        /// <summary>
        /// Key of the persistent figure whose content is replaced; it is not copied into the
        /// parameters.
        /// </summary>
        public string idWhenForever;

        public string preWordId;
        public string figurePrefix;
        public int figure;
        public bool showSgn = true;
        public SgnBeforeZero sgnBeforeZero;
        public string postWordId;
        public CharacterCombination.AlignMode alignMode = CharacterCombination.AlignMode.Middle;
        public FlyWorldGradientType gradientType;
        

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            FlyFigureParam flyFigureParam = new FlyFigureParam();
            flyFigureParam.preWordId = preWordId;
            flyFigureParam.figurePrefix = figurePrefix;
            flyFigureParam.figure = figure;
            flyFigureParam.showSgn = showSgn;
            flyFigureParam.sgnBeforeZero = sgnBeforeZero;
            flyFigureParam.postWordId = postWordId;
            flyFigureParam.alignMode = alignMode;
            flyFigureParam.gradientColorType = gradientType;

            // The pixel spacing comes from BattleGlobal's table keyed by figurePrefix, and
            // prefixes missing from it get 0; ShowFigureAction looks it up the same way.
            int tPixel = 0;
            if (!BattleGlobal.battleFontCloseToDic.TryGetValue(figurePrefix, out tPixel))
            {
                tPixel = 0;
            }
            flyFigureParam.closeToPixel = tPixel;
            battleHudSys.SetForeverFlyFigureContent(idWhenForever, flyFigureParam);
        }
    }
}
