/*
 * Carries the arguments FlyFigure passes to CharacterCombination.SetText; signs show by default
 * and zero gets no sign.
 */
using UnityEngine;

namespace Battle
{
    public class FlyFigureParam
    {
        public string preWordId;
        public string figurePrefix;
        public int figure;
        public bool showSgn = true;
        public SgnBeforeZero sgnBeforeZero = SgnBeforeZero.None;
        public bool isPercent;
        public string postWordId;
        public CharacterCombination.AlignMode alignMode;
        public int closeToPixel;
        public UnityEngine.Color Stroke;

        public FlyWorldGradientType gradientColorType;
    }
}
