/*
 * Drives the in-battle control panel. Its exit, sound-effect, music and continue buttons each play
 * a UI sound and raise battleCtrlUIBtnClickEvent with their BattleCtrlType, and
 * RefreshAudioAndMusic updates the two toggle buttons from the AudioManager flags. Init must run
 * first, since it caches the GameObject that SetActive uses.
 */
using UnityEngine;

namespace Battle{
	public class CtrlUI : MonoBehaviour {
		
		public enum BattleCtrlType{
			ExitBattle,
			BattleAudio,
			BattleMusic,	
			ContinueBattle,
		};
		
		public delegate void BattleCtrlUIBtnClickDelegate(BattleCtrlType theType);
		public event BattleCtrlUIBtnClickDelegate battleCtrlUIBtnClickEvent;
		
		GameObject cachedGameObject;
		
		public UIButton exitBattleBtn;
		public UIButton battleAudioBtn;
		public UILabel audioLabel;
		public UIButton battleMusicBtn;
		public UILabel musicLabel;
		
		public UIButton continueBattleBtn;

		public void Init(){
			cachedGameObject = gameObject;
			
			SetActive(false);
			
			// Marks the exit button disabled and turns off its collider, so it no longer receives
			// clicks.
			if(BattleGlobal.disableExitBtn)
			{
				exitBattleBtn.state = UIButtonColor.State.Disabled;
				exitBattleBtn.GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		public void SetActive(bool active)
		{
			if(cachedGameObject.activeSelf != active)
			{
				cachedGameObject.SetActive(active);	
			}
		}
		
		/// <summary>
		/// Gives each toggle its on or off sprite and a matching localized label. The click
		/// handlers below leave the AudioManager flags untouched, so the buttons only change when
		/// this is called after the flags change.
		/// </summary>
		public void RefreshAudioAndMusic()
		{
			AudioManager tmpAudioManger = Game.GetAudioManager();
			if(tmpAudioManger.isPlayEffectAudio)
			{
				battleAudioBtn.normalSprite = "SG_UI_Bfight_soundon";
				audioLabel.text = Game.GetLanguageByKey("OpenBattleAudioEffectBT");
			}
			else
			{
				battleAudioBtn.normalSprite = "SG_UI_Bfight_soundoff";
				audioLabel.text = Game.GetLanguageByKey("CloseBattleAudioEffectBT");
			}
			
			if(tmpAudioManger.isPlayMusic)
			{
				battleMusicBtn.normalSprite = "SG_UI_Bfight_musicon";
				musicLabel.text = Game.GetLanguageByKey("OpenBattleAudioBT");
			}
			else
			{
				battleMusicBtn.normalSprite = "SG_UI_Bfight_musicoff";
				musicLabel.text = Game.GetLanguageByKey("CloseBattleAudioBT");
			}
		}

		public void onExitBtnClick()
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			// Exit and continue hide the panel before raising the event; the audio and music
			// handlers leave it open.
			SetActive(false);
			// The null check lets the buttons work when nothing has subscribed.
			if(battleCtrlUIBtnClickEvent != null)
			{
				battleCtrlUIBtnClickEvent(BattleCtrlType.ExitBattle);	
			}
		}
		
		public void onAudioBtnClick()
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			if(battleCtrlUIBtnClickEvent != null)
			{
				battleCtrlUIBtnClickEvent(BattleCtrlType.BattleAudio);	
			}
		}
		
		public void onMusicBtnClick()
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			if(battleCtrlUIBtnClickEvent != null)
			{
				battleCtrlUIBtnClickEvent(BattleCtrlType.BattleMusic);	
			}
		}
		
		public void onContinueBtnClick()
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			SetActive(false);
			if(battleCtrlUIBtnClickEvent != null)
			{
				battleCtrlUIBtnClickEvent(BattleCtrlType.ContinueBattle);
			}
		}
		
	}
	
}
