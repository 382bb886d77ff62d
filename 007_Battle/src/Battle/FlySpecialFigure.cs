/*
 * Flying element that shows one named sprite instead of a composed number, using the same FlyWord
 * flight as FlyFigure. Its prefab is cached by LoadAsset, which must run before
 * CreateInstanceFromAsset.
 */
using UnityEngine;

namespace Battle
{
    public class FlySpecialFigure : FlyWord
    {
        public UISprite mFlySpecialFigure;

        private static Object msAsset = null;

        public static void LoadAsset()
        {
            if (null == FlySpecialFigure.msAsset)
            {
                FlySpecialFigure.msAsset = Resources.Load("Prefabs/Battle/BattleHud/FlySpecialFigure");
            }
        }

        /// <summary>
        /// Only drops the cached reference; existing instances are not touched.
        /// </summary>
        public static void UnloadAsset()
        {
            if (null != FlySpecialFigure.msAsset)
            {
                FlySpecialFigure.msAsset = null;
            }
        }

        public static FlySpecialFigure CreateInstanceFromAsset()
        {
            GameObject go = (GameObject)(Object.Instantiate(FlySpecialFigure.msAsset));
            return go.GetComponent<FlySpecialFigure>();
        }

        protected override void onInit()
        {
            base.onInit();
           
        }

        protected override void onRelease()
        {
            base.onRelease();
        }

        /// <summary>
        /// Starts the flight through Fly, then swaps the shown sprite to textSpriteName.
        /// </summary>
        public void ShowAt3DPos( Camera cam, Transform followTrans, Vector2 offset, string textSpriteName,
            string flyWordStyle, int spriteDepth, bool alwaysFollow, FlyOverDelegate del)
        {
            Fly(cam, followTrans, offset, flyWordStyle, alwaysFollow, del);
            mFlySpecialFigure.spriteName = textSpriteName;
        }

    }
}
