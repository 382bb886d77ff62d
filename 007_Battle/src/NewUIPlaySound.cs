/*
 * Plays soundID through the AudioManager's UI sound path when the chosen NGUI event fires,
 * provided the component is enabled and any UIButton on the object is enabled. Custom has no event
 * handler, so it plays only through Play, which skips that check.
 */
using UnityEngine;
using SanGuo.DB;

[AddComponentMenu("NGUI/Interaction/Play Sound")]
public class NewUIPlaySound : MonoBehaviour
{
	public enum Trigger
	{
		OnClick = 0,
		OnMouseOver = 1,
		OnMouseOut = 2,
		OnPress = 3,
		OnRelease = 4,
		Custom = 5,
	}

	public int soundID;
	public Trigger trigger;
	private bool mIsOver = false;

	private bool canPlay
	{
		get
		{
			if (!enabled)return false;
			UIButton btn = GetComponent<UIButton> ();
			return btn == null || btn.isEnabled;
		}
	}

	void OnHover (bool isOver)
	{
		// For the OnMouseOver trigger, mIsOver filters repeated hover reports so that one entry
		// plays once; OnPress reuses the same field for the press state.
		if (trigger == Trigger.OnMouseOver)
		{
			if (mIsOver == isOver)return;
			mIsOver = isOver;
		}

		if (canPlay && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)))
		{
			Game.GetAudioManager ().PlayUIAudio (soundID);
		}
	}

	void OnPress (bool isPressed)
	{
		if (trigger == Trigger.OnPress)
		{
			if (mIsOver == isPressed)return;
			mIsOver = isPressed;
		}

		if (canPlay && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)))
		{
			Game.GetAudioManager ().PlayUIAudio (soundID);
		}
	}
		
	void OnClick ()
	{
		if (canPlay && trigger == Trigger.OnClick) {
			Game.GetAudioManager ().PlayUIAudio (soundID);	
		}
	}

	void OnSelect (bool isSelected)
	{
		// A deselection always forwards as a hover-out, while a selection forwards only under
		// controller input.
		if (canPlay && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover (isSelected);
	}

	public void Play ()
	{
		Game.GetAudioManager ().PlayUIAudio (soundID);
	}
}
