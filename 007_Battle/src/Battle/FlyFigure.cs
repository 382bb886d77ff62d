/*
 * Flying number element: a FlyWord whose content is a CharacterCombination row filled from a
 * FlyFigureParam. The prefab is loaded once into a static field and cloned per instance, so
 * LoadAsset must run before CreateInstanceFromAsset.
 */
using UnityEngine;

namespace Battle
{
	public class FlyFigure : FlyWord
	{
		private static Object msAsset = null;		

		public static void LoadAsset()
		{
			if(null == FlyFigure.msAsset )			
			{
				FlyFigure.msAsset = Resources.Load("Prefabs/Battle/BattleHud/FlyFigure");	
			}
		}
		
		public static void UnloadAsset()
		{
			if(null != FlyFigure.msAsset)
			{
                FlyFigure.msAsset = null;
			}
		}
		
		public static FlyFigure CreateInstanceFromAsset()
		{
			GameObject go = (GameObject)(Object.Instantiate(FlyFigure.msAsset));
			return go.GetComponent<FlyFigure>();
		}

        public CharacterCombination chaCombination;

		/// <summary>
		/// Base init runs before the row's, and on release the row is released before the base.
		/// </summary>
		protected override void onInit()
		{
			base.onInit();
            chaCombination.Init();
		}

		protected override void onRelease()
		{
            chaCombination.Release();
			base.onRelease();
		}

        /// <summary>
        /// Starts the flight through Fly, then fills the row and applies the depth to its sprites.
        /// </summary>
        public void ShowAt3DPos(FlyFigureParam flyFigureParam, Camera cam, Transform followTrans, Vector2 offset, string flyWordStyle, 
            int depth, bool alwaysFollow, FlyOverDelegate del)
		{
			Fly( cam, followTrans, offset, flyWordStyle, alwaysFollow, del);
            chaCombination.SetText(flyFigureParam.preWordId, flyFigureParam.figurePrefix, flyFigureParam.figure, flyFigureParam.showSgn, flyFigureParam.sgnBeforeZero,
                flyFigureParam.isPercent, flyFigureParam.postWordId, flyFigureParam.alignMode, flyFigureParam.closeToPixel, 
                flyFigureParam.gradientColorType, flyFigureParam.Stroke);
			chaCombination.SetDepth(depth);
		}

        /// <summary>
        /// Replaces only the row content; the running flight and the depth are kept.
        /// </summary>
        public void SetContent(FlyFigureParam flyFigureParam)
        {
            chaCombination.SetText(flyFigureParam.preWordId, flyFigureParam.figurePrefix, flyFigureParam.figure, flyFigureParam.showSgn, flyFigureParam.sgnBeforeZero,
                flyFigureParam.isPercent, flyFigureParam.postWordId, flyFigureParam.alignMode, flyFigureParam.closeToPixel, 
                flyFigureParam.gradientColorType, flyFigureParam.Stroke);
        }
	}
}
