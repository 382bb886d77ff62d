/*
 * Lays out a row for flying numbers: an optional localized prefix label, one sprite per character
 * of a formatted number, then either an Up/Down arrow sprite or a localized suffix label. SetText
 * walks left to right, advancing mTmpPos.x by each piece's width minus an overlap and summing the
 * same advances into totalWidth. After unused sprites are hidden, the whole row is moved from the
 * position captured in onInit according to the alignment mode. Depth applies only to the sprite
 * pool, not to the labels.
 */
using UnityEngine;

namespace Battle
{
	public class CharacterCombination : EntBase
	{
        public enum AlignMode
        {
            Left,
            Middle,
            Right
        }

        /// <summary>
        /// Label gradients for FlyWorldGradientType Buff and Attack; any other type leaves a
        /// label's previous gradient in place.
        /// </summary>
        private static Color sGradientBuffTop = new Color(0f, 1f, 0.870588243f);
        private static Color sGradientBuffBottom = new Color(0.56078434f, 0.541176498f, 1f);

        private static Color sGradientAttackTop = new Color(1f, 1f, 0f);
        private static Color sGradientAttackBottom = new Color(1f, 0.0823529437f, 0.011764706f);

		public UILabel mPrefixWorld;
		public UILabel mSuffixWorld;
        public UISprite[] spriteArr;

        /// <summary>
        /// Row origin captured at init; alignment offsets are always applied to it, so repeated
        /// SetText calls do not accumulate.
        /// </summary>
        Vector3 mStartLocalPos;
        Vector3 mTmpPos;
        Vector3 mTmpTranslate;

        private int mDepth;

        protected override void onInit()
        {
            // All sprites start hidden at depth 1, matching mDepth, so a later SetDepth(1) is
            // skipped.
            mDepth = 1;
            mStartLocalPos = cachedTransform.localPosition;

            foreach (UISprite sprite in spriteArr)
            {
                sprite.cachedGameObject.SetActive(false);
                sprite.depth = mDepth;
            }
		}

		protected override void onRelease()
		{
		}

        public void SetDepth(int depth)
        {
            if (depth != mDepth)
            {
                mDepth = depth;
                foreach (UISprite sprite in spriteArr)
                {
                    sprite.depth = depth;
                }
            }
		}

        public void SetText(string preWordId, string figurePrefix, int figure, bool showSgn, SgnBeforeZero sgnBeforeZero,
            bool isPercent, string postWordId, AlignMode alignMode, int closeToPixel, FlyWorldGradientType gradientColorType, Color Stroke)
        {
            // spriteArr needs one entry per number character plus one for an Up/Down arrow; the
            // entries left over are hidden at the end.
            int spriteCount = 0;
            float totalWidth = 0;

            mTmpPos.Set(0, 0, 0);
            float computeWidth;

            if (!string.IsNullOrEmpty(preWordId))
            {
                mPrefixWorld.cachedGameObject.SetActive(true);
                // NGUI's [b] tag renders the localized text in bold.
                mPrefixWorld.text = "[b]" + Game.GetLanguageByKey(preWordId);

                if (gradientColorType == FlyWorldGradientType.Buff)
                {
                    mPrefixWorld.gradientTop = sGradientBuffTop;
                    mPrefixWorld.gradientBottom = sGradientBuffBottom;
                }
                else if(gradientColorType == FlyWorldGradientType.Attack)
                {
                    mPrefixWorld.gradientTop = sGradientAttackTop;
                    mPrefixWorld.gradientBottom = sGradientAttackBottom;
                }

                mPrefixWorld.MakePixelPerfect();
                mPrefixWorld.cachedTransform.localPosition = mTmpPos;
                // Advance is 20 less than the label width, so the next piece overlaps it.
                computeWidth = mPrefixWorld.width - 20;
                mTmpPos.x += computeWidth;
                totalWidth += computeWidth;
            }
            else
            {
                mPrefixWorld.cachedGameObject.SetActive(false);
            }

            if (!string.IsNullOrEmpty(figurePrefix))
            {
                string figureStr;
                // Formatting examples: -7 gives "-7"; 15 with showSgn gives "+15"; 0 with showSgn
                // follows sgnBeforeZero, so Negetive gives "-0"; isPercent then appends "%".
                if (figure < 0)
                {
                    figureStr = figure.ToString();
                }
                else if (figure > 0)
                {
                    if (showSgn)
                    {
                        figureStr = "+" + figure.ToString();
                    }
                    else
                    {
                        figureStr = figure.ToString();
                    }
                }
                else
                {
                    if (showSgn)
                    {
                        switch (sgnBeforeZero)
                        {
                            case SgnBeforeZero.Positive:
                                figureStr = "+0";
                                break;
                            case SgnBeforeZero.Negetive:
                                figureStr = "-0";
                                break;
                            case SgnBeforeZero.None:
                                figureStr = "0";
                                break;
                            default:
                                figureStr = "0";
                                break;
                        }
                    }
                    else
                    {
                        figureStr = "0";
                    }
                }

                if (isPercent)
                {
                    figureStr = figureStr + "%";
                }

                int figureLen = figureStr.Length;

                for (int i = 0; i < figureLen; ++i)
                {
                    spriteArr[spriteCount].cachedGameObject.SetActive(true);
                    // Each character picks a sprite named from the prefix and the character, e.g.
                    // figurePrefix "red" and "+15%" use red_+, red_1, red_5 and red_%.
                    spriteArr[spriteCount].spriteName = string.Format("{0}_{1}", figurePrefix, figureStr[i]);
                    spriteArr[spriteCount].MakePixelPerfect();
                    spriteArr[spriteCount].cachedTransform.localPosition = mTmpPos;
                    // closeToPixel is taken off each width to pull neighbours together; widths of
                    // 30 with closeToPixel 4 advance by 26 each.
                    computeWidth = spriteArr[spriteCount].width - closeToPixel;
                    mTmpPos.x += computeWidth;
                    totalWidth += computeWidth;
                    ++spriteCount;
                }
            }

            // These two literal ids are used directly as sprite names, not as language keys.
            if (postWordId == "Up" || postWordId == "Down")
            {
                spriteArr[spriteCount].cachedGameObject.SetActive(true);
                spriteArr[spriteCount].spriteName = postWordId;
                spriteArr[spriteCount].MakePixelPerfect();
                spriteArr[spriteCount].cachedTransform.localPosition = mTmpPos;
                computeWidth = spriteArr[spriteCount].width - closeToPixel;
                mTmpPos.x += computeWidth;
                totalWidth += computeWidth;
                ++spriteCount;
            }
            else if (!string.IsNullOrEmpty(postWordId))
            {
                mSuffixWorld.cachedGameObject.SetActive(true);
                mSuffixWorld.text = "[b]" + Game.GetLanguageByKey(postWordId);

                if (gradientColorType == FlyWorldGradientType.Buff)
                {
                    mSuffixWorld.gradientTop = sGradientBuffTop;
                    mSuffixWorld.gradientBottom = sGradientBuffBottom;
                }
                else if (gradientColorType == FlyWorldGradientType.Attack)
                {
                    mSuffixWorld.gradientTop = sGradientAttackTop;
                    mSuffixWorld.gradientBottom = sGradientAttackBottom;
                }

                mSuffixWorld.MakePixelPerfect();
                // The suffix label is drawn 30 to the right of the running position but advances
                // by its width minus closeToPixel.
                mSuffixWorld.cachedTransform.localPosition = new Vector3(mTmpPos.x + 30, mTmpPos.y, mTmpPos.z);
                computeWidth = mSuffixWorld.width - closeToPixel;
                mTmpPos.x += computeWidth;
                totalWidth += computeWidth;
            }
            
            int totalCount = spriteArr.Length;
            for(int i = spriteCount; i < totalCount; ++i)
            {
                spriteArr[i].cachedGameObject.SetActive(false);
            }
            // The suffix label is hidden in the same cases where it was not filled.
            if (postWordId == "Up" || postWordId == "Down" || string.IsNullOrEmpty(postWordId))
            {
                mSuffixWorld.cachedGameObject.SetActive(false);
            }

            // Offsets are in parent space, so they are scaled by localScale.x. Example: totalWidth
            // 100 and scale 0.5 move Middle by -25 and Right by -50.
            switch (alignMode)
            {
                case AlignMode.Left:
                    cachedTransform.localPosition = mStartLocalPos;
                    break;
                case AlignMode.Middle:
                    float moveX = -totalWidth * 0.5f;
                    Vector3 scale = cachedTransform.localScale;
                    mTmpTranslate.x = moveX * scale.x;
                    mTmpTranslate.y = mTmpTranslate.z = 0.0f;
                    cachedTransform.localPosition = mStartLocalPos + mTmpTranslate;
                    break;
                case AlignMode.Right:
                    mTmpTranslate.x = -totalWidth * cachedTransform.localScale.x;
                    mTmpTranslate.y = mTmpTranslate.z = 0.0f;
                    cachedTransform.localPosition = mStartLocalPos + mTmpTranslate;
                    break;
            }
        }

        /// <summary>
        /// Unlike SetDepth, this setter always writes and leaves mDepth unchanged.
        /// </summary>
        public int depth
        {
            set
            {
                foreach (UISprite sprite in spriteArr)
                {
                    sprite.depth = value;
                }
            }
        }
    }
}
