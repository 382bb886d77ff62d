/*
 * A lazily created singleton that tracks battle AudioSources, holding one dictionary per
 * AudioSourceType category, keyed by instance ID, plus a volume and mute setting for each
 * category. Init and ResetFromAudioMgr copy these settings from the game's audio manager, and
 * effect and model sounds both follow its effect-audio settings. InsertAudioSource applies the
 * current category settings when a source registers. The setters store the new value and push it
 * to every registered source, so sources registered later also pick it up. Release empties the
 * dictionaries but keeps the settings.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Battle
{
	/// <summary>
	/// 1、目前此类只处理战斗中的音乐声音控制
	/// </summary>
	public class BattleAudioCfgMgr
	{
		/// <summary>
		/// Created on the first read of Instance, not when the type loads.
		/// </summary>
		private static BattleAudioCfgMgr msInstance = null;

		public static BattleAudioCfgMgr Instance
		{
			get
			{
				if(msInstance==null)
					msInstance = new BattleAudioCfgMgr();
				return msInstance;
			}
		}
		/// <summary>
		/// Until Init runs, every category has volume 1 and is unmuted.
		/// </summary>
		private BattleAudioCfgMgr()
		{
			// The enum's _COUNT sets the number of categories. Every other enum value
			// must be below it, because it is used as an index into these lists.
			int tempAudioSourceTypeNum = (int)AudioSourceType._COUNT;
			mAudioSourceDicList = new List<Dictionary<int, AudioSource>>(tempAudioSourceTypeNum);
			mVolumeList = new List<float>(tempAudioSourceTypeNum);
			mMuteList = new List<bool>(tempAudioSourceTypeNum);
			for(int i = 0; i < tempAudioSourceTypeNum; ++i)
			{
				mAudioSourceDicList.Add(new Dictionary<int, AudioSource>());
				mVolumeList.Add(1.0f);
				mMuteList.Add(false);
			}
		}
		
		/// <summary>
		/// Updates only the stored settings and leaves sources that are already registered
		/// unchanged; ResetFromAudioMgr also applies the settings to them.
		/// </summary>
		public void Init()
		{
			mVolumeList[(int)AudioSourceType.BkgMusic] = Game.GetAudioManager().GetMusicVolume();
			mVolumeList[(int)AudioSourceType.EffectSound] = Game.GetAudioManager().GetEffectAudioVolume();
			mVolumeList[(int)AudioSourceType.ModelSound] = Game.GetAudioManager().GetEffectAudioVolume();
			
			mMuteList[(int)AudioSourceType.BkgMusic] = !Game.GetAudioManager().isPlayMusic;
			mMuteList[(int)AudioSourceType.EffectSound] = !Game.GetAudioManager().isPlayEffectAudio;
			mMuteList[(int)AudioSourceType.ModelSound] = !Game.GetAudioManager().isPlayEffectAudio;
		}
		
		public void ResetFromAudioMgr()
		{
			mVolumeList[(int)AudioSourceType.BkgMusic] = Game.GetAudioManager().GetMusicVolume();
			mVolumeList[(int)AudioSourceType.EffectSound] = Game.GetAudioManager().GetEffectAudioVolume();
			mVolumeList[(int)AudioSourceType.ModelSound] = Game.GetAudioManager().GetEffectAudioVolume();

			mMuteList[(int)AudioSourceType.BkgMusic] = !Game.GetAudioManager().isPlayMusic;
			mMuteList[(int)AudioSourceType.EffectSound] = !Game.GetAudioManager().isPlayEffectAudio;
			mMuteList[(int)AudioSourceType.ModelSound] = !Game.GetAudioManager().isPlayEffectAudio;

			{
				int tempAudioSourceTypeNum = (int)AudioSourceType._COUNT;
				AudioSource tempAudioSource;
				for(int i = 0; i < tempAudioSourceTypeNum; ++i)
				{
					// Null checks skip entries whose Unity object has been destroyed, since such
					// objects compare equal to null, so stale sources left in a dictionary cause
					// no error.
					foreach(KeyValuePair<int, AudioSource> kv in mAudioSourceDicList[i])
					{
						tempAudioSource = kv.Value;
						if (tempAudioSource!=null)
						{
							tempAudioSource.volume = mVolumeList[i];
							tempAudioSource.mute = mMuteList[i];
						}
					}
				}
			}
		}
		
		/// <summary>
		/// 插入AudioSource对象
		/// </summary>
		/// <param name="audioSource"></param>
		/// <param name="audioSourceType"></param>
		public void InsertAudioSource(AudioSource audioSource, AudioSourceType audioSourceType)
		{
			// The type's integer value must be below _COUNT, because it indexes the lists
			// directly.
			int index = (int)audioSourceType;
			int instanceID = audioSource.GetInstanceID();
			// Assigning through the indexer means registering the same source again replaces its
			// entry instead of throwing.
			mAudioSourceDicList[index][instanceID] = audioSource;
			audioSource.volume = mVolumeList[index];
			audioSource.mute = mMuteList[index];
		}
		
		/// <summary>
		/// 移除AudioSource对象
		/// </summary>
		/// <param name="audioSource"></param>
		/// <param name="audioSourceType"></param>
		public void RemoveAudioSource(AudioSource audioSource, AudioSourceType audioSourceType)
		{
			int index = (int)audioSourceType;
			int instanceID = audioSource.GetInstanceID();
			// Removing an ID that is not present does nothing. The category must match the one
			// used at insert, or the entry stays behind.
			mAudioSourceDicList[index].Remove(instanceID);
		}
		
		public void SetVolumeAccordingToType(AudioSourceType audioSourceType, float volume)
		{
			int index = (int)audioSourceType;
			// The stored value is what InsertAudioSource applies to sources registered later.
			mVolumeList[index] = volume;
			AudioSource tempAudioSource;
			foreach(KeyValuePair<int, AudioSource> kv in mAudioSourceDicList[index])
			{
				tempAudioSource = kv.Value;
				if (tempAudioSource!=null)
				{
					tempAudioSource.volume = volume;
				}
			}
		}
		
		/// <summary>
		/// 是否静音
		/// </summary>
		/// <param name="audioSourceType"></param>
		/// <param name="enable"></param>
		public void EnableVolumeAccordingToType(AudioSourceType audioSourceType, bool enable)
		{
			int index = (int)audioSourceType;
			// enable true means audible, so the stored mute flag is its inverse.
			mMuteList[index] = !enable;
			AudioSource tempAudioSource;
			foreach(KeyValuePair<int, AudioSource> kv in mAudioSourceDicList[index])
			{
				tempAudioSource = kv.Value;
				if (tempAudioSource!=null)
				{
					tempAudioSource.mute = !enable;
				}
			}
		}
		
		
		public void Release()
		{
			foreach(Dictionary<int, AudioSource> dict in mAudioSourceDicList)
			{
				// Volume and mute settings survive this, and the singleton instance itself stays.
				dict.Clear();
			}
		}
		
		/// <summary>
		/// All three lists hold _COUNT entries and are indexed by (int)AudioSourceType.
		/// </summary>
		private List<Dictionary<int, AudioSource>> mAudioSourceDicList;
		private List<float> mVolumeList;
		private List<bool> mMuteList;
		
	}
}
