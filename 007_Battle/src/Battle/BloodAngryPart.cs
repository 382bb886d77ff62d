/*
 * Places a combined overhead HUD, made of blood, angry and buff sub-HUDs plus background sprites,
 * on the NGUI layer at the screen position of a 3D point, and provides an ordering of such HUDs by
 * camera depth. The prefab is loaded once by LoadAsset and cloned by CreateInstanceFromAsset.
 * StaticInit must run before Update3DPos, because the mapping uses the cached UI root height. Each
 * Update3DPos call records the viewport depth in z, which Comparer and CompareTo read, while the
 * depth setters and ChangeFuncActive forward to the child HUDs prepared in onInit.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle
{
    public class BloodAngryPart : EntBase
    {
        public class Comparer : System.Collections.Generic.IComparer<BloodAngryPart>
        {
            /// <summary>
            /// Orders by descending z, so the part farthest from the camera sorts first; it never
            /// returns 0, and equal z values give 1.
            /// </summary>
            public int Compare(BloodAngryPart x, BloodAngryPart y)
            {
                return x.z > y.z ? -1 : 1;
            }
        }

        public static BloodAngryPart.Comparer cmp = new BloodAngryPart.Comparer();

        /// <summary>
        /// Prefab cached by LoadAsset; CreateInstanceFromAsset needs it loaded first.
        /// </summary>
        private static Object msAsset = null;

        /// <summary>
        /// UI root height cached by StaticInit; Update3DPos maps viewport coordinates into this
        /// virtual height and its half.
        /// </summary>
        private static float msNguiScreenHeight;
        private static float msHalfNguiScreenHeight;

        public BloodHud bloodHud;
        public AngryHud angryHud;
        public UISprite bkg;
        public BufHud bufHud;

        public GameObject bkgEffect;
        private UISprite bkgEffectSprite;

        private bool mFuncActive = false;

        public float z;
        private Vector3 mTmpNguiPos;

        public static void LoadAsset()
        {
            if (null == BloodAngryPart.msAsset)
            {
                BloodAngryPart.msAsset = Resources.Load("Prefabs/Battle/BattleHud/BloodAngryHud");
            }
        }

        /// <summary>
        /// Only drops the cached reference; instances already created are not touched.
        /// </summary>
        public static void UnloadAsset()
        {
            if (null != msAsset)
            {
                msAsset = null;
            }
        }

        public static BloodAngryPart CreateInstanceFromAsset()
        {
            GameObject go = (Object.Instantiate(BloodAngryPart.msAsset) as GameObject);
            return go.GetComponent<BloodAngryPart>();
        }

        public static void StaticInit()
        {
            msNguiScreenHeight = Game.GetUIManager().uiRoot.manualHeight;
            msHalfNguiScreenHeight = msNguiScreenHeight * 0.5f;
        }

        /// <summary>
        /// bkgEffectSprite is fetched here, so bkgEffectDepth can only be set after init.
        /// </summary>
        protected override void onInit()
        {
            bloodHud.Init();
            angryHud.Init();
            bufHud.Init();

            bkgEffect.SetActive(false);
            bkgEffectSprite = bkgEffect.GetComponent<UISprite>();

            mFuncActive = false;
        }

        /// <summary>
        /// Buff icons are only cleared, which hides them and returns their sprites to the pool.
        /// </summary>
        protected override void onRelease()
        {
            angryHud.Release();
            bloodHud.Release();

            bufHud.Clear();

            mFuncActive = false;
        }

        /// <summary>
        /// Same order as Comparer, with farther parts first; equal z gives -1 here.
        /// </summary>
        public int CompareTo(BloodAngryPart other)
        {
            if (z < other.z)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        public void SetBloodHudColor(BloodHud.ColorMode colorMode)
        {
            bloodHud.SetColor(colorMode);
        }

        /// <summary>
        /// Acts only on a change of state; switching off also stops the blood bar's running fades
        /// and heal animation.
        /// </summary>
        public void ChangeFuncActive(bool active)
        {
            if (mFuncActive != active)
            {
                mFuncActive = active;

                if (active)
                {
                    angryHud.OpenEffect();
                }
                else
                {
                    angryHud.CloseEffect();

                    bloodHud.Stop();
                }
            }
        }

        public void Update3DPos(Camera cam, Vector3 pos)
        {
            //计算指定位置的视口坐标
            Vector3 vpPos = cam.WorldToViewportPoint(pos);
            // Viewport z is the distance in front of the camera; at or below 0 the point is behind
            // it, so the HUD is parked at Util.FarPoint instead.
            if (vpPos.z > 0)
            {
                // Viewport 0..1 maps onto a window manualHeight tall and manualHeight times aspect
                // wide, centred on 0. Example: height 720 and aspect 16:9 give width 1280, so
                // viewport (0.75, 0.5) becomes (320, 0).
                float windowWidth = msNguiScreenHeight * cam.aspect;

                mTmpNguiPos.x = vpPos.x * windowWidth - (windowWidth * 0.5f);
                mTmpNguiPos.y = vpPos.y * msNguiScreenHeight - (msHalfNguiScreenHeight);
                mTmpNguiPos.z = 0;

                mTmpNguiPos.x = Mathf.RoundToInt(mTmpNguiPos.x);
                mTmpNguiPos.y = Mathf.RoundToInt(mTmpNguiPos.y);

                //设置其位置
                cachedTransform.localPosition = mTmpNguiPos;
            }
            else
            {
                mTmpNguiPos = Util.FarPoint;
                mTmpNguiPos.z = 0;
                cachedTransform.localPosition = mTmpNguiPos;
            }

            // Stored in every case; parts behind the camera have z at or below 0 and sort last.
            z = vpPos.z;
        }

        #region Depth
        public int bkgEffectDepth
        {
            set
            {
                bkgEffectSprite.depth = value;
            }
        }

        public int backGrdDepth
        {
            set
            {
                bkg.depth = value;
            }
        }

        public int bloodFadeDepth
        {
            set
            {
                bloodHud.fadeDepth = value;
            }
        }

        /// <summary>
        /// Buff icons share the blood foreground depth.
        /// </summary>
        public int bloodForeGrdDepth
        {
            set
            {
                bloodHud.depth = value;
                bufHud.SetDepth(value);
            }
        }

        public int angryElemDepth
        {
            set
            {
                angryHud.depth = value;
            }
        }
        #endregion
    }
}
