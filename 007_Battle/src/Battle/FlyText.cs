/*
 * Shows a localized, bold text label that flies over a followed 3D transform on the NGUI HUD.
 * LoadAsset caches the prefab once, CreateInstanceFromAsset clones it, and ShowAt3DPos starts the
 * inherited fly animation and then styles the label.
 */
using UnityEngine;
using System;

namespace Battle
{
public class FlyText : FlyWord 
{
	/// <summary>
	/// Shared by all instances. It stays null until LoadAsset runs, and UnloadAsset only drops this
	/// reference.
	/// </summary>
	static private UnityEngine.Object msAsset = null;
	static public void LoadAsset()
	{
		if (null == msAsset)
        {
			msAsset = Resources.Load("Prefabs/Battle/BattleHud/FlyText");
        }
	}

	static public void UnloadAsset()
    {
        if (null != msAsset)
        {
            msAsset = null;
        }
    }

	static public FlyText CreateInstanceFromAsset()
	{
		// LoadAsset must have run first, so that msAsset holds the prefab to clone.
		GameObject tmpGuaObj = MonoBehaviour.Instantiate(msAsset) as GameObject;
		FlyText tmpFlyText = tmpGuaObj.GetComponent<FlyText>();
		return tmpFlyText;
	}

	public UILabel mFlyTextWorld;
	
	override protected void onInit ()
	{
		base.onInit();
	}

	override protected void onRelease ()
	{
		base.onRelease();
	}

	public void ShowAt3DPos(Camera cam, Transform followTrans, Vector2 offset, string textSpriteName, string flyWordStyle, int spriteDepth, bool alwaysFollow, int frontCustomSize, FontStyle fontStyle, bool applyCustomGradient, Color gradientTopColor, Color gradientBottomColor, bool strokeCustomEffect, UILabel.Effect strokeEffectStyle, Color strokeColor, FlyOverDelegate del)
	{	
		// Starts the positioning and the style's animation first. The label setup below only
		// changes what is drawn.
		Fly(cam, followTrans, offset, flyWordStyle, alwaysFollow, del);
        // textSpriteName is used as a language key, and the [b] prefix makes NGUI render the
        // looked-up text bold.
        mFlyTextWorld.text = "[b]"+Game.GetLanguageByKey (textSpriteName);
        mFlyTextWorld.depth = spriteDepth;
        // A size of 0 keeps the label's current font size.
        if(frontCustomSize != 0)
        {
        	mFlyTextWorld.fontSize = frontCustomSize;
        }
        // The requested style is always applied, replacing whatever style the label carried before.
        if(fontStyle != mFlyTextWorld.fontStyle)
        {
        	mFlyTextWorld.fontStyle = fontStyle;
        }
        // When false, the gradient settings stay whatever the label already holds.
        if(applyCustomGradient == true)
        {
        	mFlyTextWorld.applyGradient = applyCustomGradient;
        	mFlyTextWorld.gradientTop =gradientTopColor;
        	mFlyTextWorld.gradientBottom = gradientBottomColor;
        }
        // When false, the label's current effect style and effect colour are left untouched.
        if(strokeCustomEffect == true)
        {
			mFlyTextWorld.effectStyle = strokeEffectStyle;
        	mFlyTextWorld.effectColor = strokeColor;
        }
	}
}
}
