/*
 * Battle speed button that sets Time.timeScale from a static stored speed of 1.5 or 2. The speed
 * is shared by every instance and kept per user in PlayerPrefs under the user ID plus
 * "BattleSpeed". LoadStoredSpeed reads it, clicks change it in memory depending on
 * BattleGlobal.mFightSpeed, and SaveSpeed writes it back. A hand tip guides the first switch to 2,
 * and a per-user key records when that guide is done.
 */
using UnityEngine;
using CALNEREN.Patterns;


namespace Battle
{
	public class SpeedBtn : MonoBehaviour
	{
		public UIEventListener btnEvtListener;
		public UISprite btnSprite;
	
		private bool mInUse;
	
		private GameObject mCachedGameobj;
		
		/// <summary>
		/// Compared with 1.5 and 2 using a tolerance of 0.015 throughout. A value matching neither
		/// still drives the time scale but leaves the button on sprite 1.
		/// </summary>
		private static float msStoredSpeed;
		
		private Vector3 mTmpBackVec3 = Vector3.back;
		
		public GameObject uiHandTip;
		
		public GameObject cachedGameobj
		{
			get{return mCachedGameobj;}	
		}
		
		
		public static float storedSpeed
		{
			get{return msStoredSpeed;}	
		}
		
		private static string msSpeedKey = "BattleSpeed";
		public static void LoadStoredSpeed()
		{
			
			PlayerProxy tmpPlayerProxy  =Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            string speedRecordKey = tmpPlayerProxy.playerBaseInfo.userID.ToString() + msSpeedKey;

			if(PlayerPrefs.HasKey(speedRecordKey))
			{
				//UI改为倍数
				msStoredSpeed = PlayerPrefs.GetFloat(speedRecordKey);
				Debug.LogWarning("Load Stored Speed = " + msStoredSpeed);
				// Both a value below 1.49 and a missing key give 1.5, so the loaded speed is at
				// least 1.5.
				if(msStoredSpeed < 1.49F)
				{
					msStoredSpeed = 1.5F;
				}
			}
			else
			{
				msStoredSpeed = 1.5F;
			}
		}
		
		public static void SaveSpeed()
		{
			PlayerProxy tmpPlayerProxy  =Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            string speedRecordKey = tmpPlayerProxy.playerBaseInfo.userID.ToString() + msSpeedKey;
			
			PlayerPrefs.SetFloat(speedRecordKey,msStoredSpeed);
		}
		
		/// <summary>
		/// mInUse starts false, so this call applies the stored speed and sprite. Init must run
		/// before SetActive or Restore, which use the cached GameObject.
		/// </summary>
		public void Init()
		{
			mCachedGameobj = gameObject;
			
			btnEvtListener.onClick = onSpeedBtnClick;
			SetInUse(true,true);
			
			if(BattleGlobal.guideSpeedBtn)
			{
				//1.5是默认的 2是第一次点过之后的，只有到第二次点的时候才需要记下来
				if(msStoredSpeed < 1.51F)
				{
					showOrHideGuideSpeedBtn(true);
				}
				else
				{
					BattleGlobal.guideSpeedBtn = false;
					PlayerProxy tmpPlayerProxy  =Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            		string guideSpeedBtnKey = tmpPlayerProxy.playerBaseInfo.userID.ToString() + "hasGuidedSpeedBtn";

					PlayerPrefs.SetInt(guideSpeedBtnKey,1);
					showOrHideGuideSpeedBtn(false);
				}
				
			}
			else
			{
				showOrHideGuideSpeedBtn(false);
			}
		}
		
		public void Restore()
		{
			BattleGlobal.guideSpeedBtn = false;
			showOrHideGuideSpeedBtn(false);
			
			mCachedGameobj.SetActive(true);
			
			SetInUse(true,true);
		}
		
		/// <summary>
		/// Acts only when the state changes. Turning off forces a time scale of 1.5 and sprite 1
		/// whatever the stored speed; turning on restores the stored speed. The sprite changes only
		/// when changeUI is true.
		/// </summary>
		public void SetInUse(bool inUse,bool changeUI = false)
		{
			if(mInUse != inUse)
			{
				int spriteIndex = 1;
				mInUse = inUse;
				if(inUse)
				{
					Time.timeScale = msStoredSpeed;
					if(Mathf.Abs(msStoredSpeed - 1.5F) < 0.015F)
					{
						spriteIndex = 1;
					}
					else if(Mathf.Abs(msStoredSpeed - 2.0F) < 0.015F)
					{
						spriteIndex = 2;
					}
				}
				else
				{
					//如果本来在暂停的时候就加高速，还是要全速
					Time.timeScale = 1.5F;
					spriteIndex = 1;
				}
				
				if(changeUI)
				{
					btnSprite.spriteName = "SG_UI_Bfight_speedup_" + spriteIndex;
					btnSprite.MakePixelPerfect();
				}
			}
		}
		
		public void SetActive(bool active)
		{
			if(mCachedGameobj.activeSelf != active)
			{
				mCachedGameobj.SetActive(active);
			}
		}
		
		/// <summary>
		/// Ignored while not in use. Levels other than 1 and 2 keep the stored speed but show
		/// sprite 1.
		/// </summary>
		public void SetSpeed(int level)
		{
			if(mInUse)
			{
				int spriteIndex = 1;
				if(level == 1)
				{
					msStoredSpeed = 1.5F;
					spriteIndex = 1;
				}
				else if(level == 2)
				{
					msStoredSpeed = 2F;
					spriteIndex = 2;
				}
				btnSprite.spriteName = "SG_UI_Bfight_speedup_" + spriteIndex;
				btnSprite.MakePixelPerfect();
				
				Time.timeScale = msStoredSpeed;
			}
		}
		
		/// <summary>
		/// With FightSpeedNone, a click only plays a different sound and posts the localized
		/// warning. At LV1, going back from 2 to 1.5 also posts the warning; LV2 toggles without
		/// it. The new speed is not saved here.
		/// </summary>
		void onSpeedBtnClick(GameObject go)
		{
			if(BattleGlobal.mFightSpeed == BattleGlobal.FightSpeedType.FightSpeedNone)
			{
				Game.GetAudioManager().PlayUIAudio(1002, 0f);
				
				string warning = Game.GetLanguageByKey("FightSpeedBT2");
				Facade.Instance.SendNotification(1114117,warning);
			}
			else if(BattleGlobal.mFightSpeed == BattleGlobal.FightSpeedType.FightSpeedLV1)
			{
				if(mInUse)
				{
					//UI改为倍数
					int spriteIndex = 1;
					if(Mathf.Abs(msStoredSpeed - 1.5F) < 0.015F)
					{
						msStoredSpeed = 2F;
						spriteIndex = 2;
						
						if(BattleGlobal.guideSpeedBtn)
						{
							showOrHideGuideSpeedBtn(false);
							BattleGlobal.guideSpeedBtn = false;
							
	            			PlayerProxy tmpPlayerProxy  =Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            				string guideSpeedBtnKey = tmpPlayerProxy.playerBaseInfo.userID.ToString() + "hasGuidedSpeedBtn";
							PlayerPrefs.SetInt(guideSpeedBtnKey,1);
						}
					}
					//1.5是默认的 2是第一次点过之后的，只有到第二次点的时候才需要记下来
					else if(Mathf.Abs(msStoredSpeed - 2F) < 0.015F)
					{
						msStoredSpeed = 1.5F;
						spriteIndex = 1;
						
						string warning = Game.GetLanguageByKey("FightSpeedBT2");
						Facade.Instance.SendNotification(1114117,warning);
					}
					btnSprite.spriteName = "SG_UI_Bfight_speedup_" + spriteIndex;
					btnSprite.MakePixelPerfect();
					
					Time.timeScale = msStoredSpeed;
				}
				Game.GetAudioManager().PlayUIAudio(1001, 0f);
			}
			else if(BattleGlobal.mFightSpeed == BattleGlobal.FightSpeedType.FightSpeedLV2)
			{
				if(mInUse)
				{
					int spriteIndex = 1;
					//1.5是默认的 2是第一次点过之后的，只有到第二次点的时候才需要记下来
					if(Mathf.Abs(msStoredSpeed - 1.5F) < 0.015F)
					{
						msStoredSpeed = 2F;
						spriteIndex = 2;
						if(BattleGlobal.guideSpeedBtn)
						{
							showOrHideGuideSpeedBtn(false);
							BattleGlobal.guideSpeedBtn = false;

	            			PlayerProxy tmpPlayerProxy  =Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            				string guideSpeedBtnKey = tmpPlayerProxy.playerBaseInfo.userID.ToString() + "hasGuidedSpeedBtn";
							PlayerPrefs.SetInt(guideSpeedBtnKey,1);
						}
					}
					else if(Mathf.Abs(msStoredSpeed - 2F) < 0.015F)
					{
						msStoredSpeed = 1.5F;
						spriteIndex = 1;
					}
					btnSprite.spriteName = "SG_UI_Bfight_speedup_" + spriteIndex;
					btnSprite.MakePixelPerfect();
					
					Time.timeScale = msStoredSpeed;
				}
				Game.GetAudioManager().PlayUIAudio(1001, 0f);
			}
		}
	
		private void showOrHideGuideSpeedBtn(bool show)
		{
			uiHandTip.SetActive(show);
		}
	}
	
}
