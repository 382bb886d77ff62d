/*
 * Pools AudioSource components on one GameObject and plays battle sounds through them while
 * capping how many play at once. Init adds a fixed number of disabled sources to a stack. Play
 * pops a source, registers it in a per-component dictionary and in a static dictionary shared by
 * every instance, and starts a timer delay whose callback onPlayFinish stops the source and pushes
 * it back onto the stack. When the pool or the shared cap runs out, the earliest-started source
 * has its delay stopped first. Init must run before Play or disable handling, because it creates
 * the collections.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Battle {
	public class AudioSourceInfo : MonoBehaviour {
		/// <summary>
		/// Pairs a pooled AudioSource with its instance id, scheduled start time, finish-delay
		/// handle and category; the id is the key in both dictionaries.
		/// </summary>
		private class AudioSourceExt {
			private int mId;
			public int Id {
				get {
					return mId;
				}
			}

			private AudioSource mAudioSource;
			public AudioSource audioSource {
				get {
					return mAudioSource;
				}
				// Setting a new source also refreshes the cached id, so the key stays tied to the
				// current component.
				set {
					mAudioSource = value;
					mId = value.GetInstanceID();
				}
			}
			public float startTime;
			public int delayId;
			public AudioSourceType audioType;

			public AudioSourceExt(AudioSource audioSrc, float theStartTime, AudioSourceType theAudioType) {
				mId = audioSrc.GetInstanceID();
				mAudioSource = audioSrc;
				startTime = theStartTime;
				audioType = theAudioType;
				delayId = 0;
			}
		}

		private Stack<AudioSourceExt> mUnusedAudioSourceExtStack;
		/// <summary>
		/// Shared by all instances: at most four sources across every AudioSourceInfo count as
		/// globally playing.
		/// </summary>
		private static int maxGlobalPlayingAudioSourceCount = 4;
		private static Dictionary<int, AudioSourceExt> msGlobalPlayingAudioSourceExtDic = new Dictionary<int, AudioSourceExt>();
		private Dictionary<int, AudioSourceExt> mLocalPlayingAudioSourceExtDic;

		/// <summary>
		/// Only empties the shared registry; it does not stop any source or its pending delay.
		/// </summary>
		public static void Release() {
			msGlobalPlayingAudioSourceExtDic.Clear();
		}

		/// <summary>
		/// Entries with a live source are copied into a separate list before their finish delays
		/// are stopped, so the stop calls run outside the enumeration of the shared dictionary.
		/// </summary>
		public static void Restore() {
			List<AudioSourceExt> tmpList = new List<AudioSourceExt>(msGlobalPlayingAudioSourceExtDic.Count);
			//move to tmpList
			foreach (KeyValuePair<int, AudioSourceExt> pair in msGlobalPlayingAudioSourceExtDic) {
				if (null != pair.Value && null != pair.Value.audioSource) {
					tmpList.Add(pair.Value);
				}
			}
			//do stop delay
			foreach (AudioSourceExt aSourceExt in tmpList) {
				Timer.Instance.StopDelay(aSourceExt.delayId, true);
			}
			//clear and release
			tmpList.Clear();
			msGlobalPlayingAudioSourceExtDic.Clear();
		}

		public void Init(int count, AudioSourceType audioSourceType) {
			mUnusedAudioSourceExtStack = new Stack<AudioSourceExt>(count);

			GameObject gameObject = base.gameObject;
			// Each source starts disabled, non-looping and without play-on-awake, so it stays
			// silent until Play enables it.
			for (int i = 0; i < count; ++i) {
				AudioSource source = gameObject.AddComponent<AudioSource>();
				if (source.isPlaying) {
					source.Stop();
				}
				source.playOnAwake = false;
				source.loop = false;
				source.enabled = false;
				mUnusedAudioSourceExtStack.Push(new AudioSourceExt(source, 0.0f, audioSourceType));
			}

			mLocalPlayingAudioSourceExtDic = new Dictionary<int, AudioSourceExt>();
		}
		/// <summary>
		/// Timer callback whose userData is the source id passed in Play. It unregisters the entry
		/// from both dictionaries, stops and disables the source, and returns it to the pool.
		/// </summary>
		private void onPlayFinish(object userData) {
			int activeSoundSourceId = (int)userData;
			AudioSourceExt aSourceExt = mLocalPlayingAudioSourceExtDic[activeSoundSourceId];
			if (aSourceExt != null) {
				mLocalPlayingAudioSourceExtDic.Remove(activeSoundSourceId);
				msGlobalPlayingAudioSourceExtDic.Remove(activeSoundSourceId);
				if (aSourceExt.audioSource != null) {
					BattleAudioCfgMgr.Instance.RemoveAudioSource(aSourceExt.audioSource, aSourceExt.audioType);
					aSourceExt.audioSource.Stop();
					aSourceExt.audioSource.enabled = false;
				}
				mUnusedAudioSourceExtStack.Push(aSourceExt);
			}
		}
		/// <summary>
		/// Returns the key with the smallest startTime, which is the earliest started entry; start
		/// times 3.0, 1.5 and 2.0 give the key for 1.5. On equal times the first entry met wins
		/// because the test is strict, and an empty dictionary throws.
		/// </summary>
		int FindOneThatWillRemoveFromDic(Dictionary<int, AudioSourceExt> dic) {
			if (dic.Count > 0) {
				int minIndex;
				AudioSourceExt aSourceExt;

				float minStartTime = float.MaxValue;
				int resultId = 0;
				foreach (KeyValuePair<int, AudioSourceExt> pair in dic) {
					minIndex = pair.Key;
					aSourceExt = pair.Value;
					if (aSourceExt.startTime < minStartTime) {
						resultId = minIndex;
						minStartTime = aSourceExt.startTime;
					}
				}
				return resultId;
			} else {
				throw new UnityException("Wrong! In FindOneThatWillRemoveFromDic");
			}
		}
		private void OnDisable() {
			DoDisable();
		}
		private void OnDestory() {
			DoDisable();
		}
		/// <summary>
		/// Reached from both OnDisable and OnDestory; it stops the finish delays of all sources
		/// this component registered, then clears its local dictionary.
		/// </summary>
		private void DoDisable() {
			// stop all playing audio sources
			if (mLocalPlayingAudioSourceExtDic.Count > 0) {
				List<AudioSourceExt> tmpList = new List<AudioSourceExt>(mLocalPlayingAudioSourceExtDic.Count);
				//move to tmpList
				foreach (KeyValuePair<int, AudioSourceExt> pair in mLocalPlayingAudioSourceExtDic) {
					if (null != pair.Value.audioSource) {
						tmpList.Add(pair.Value);
					}
				}
				//do stop delay
				foreach (AudioSourceExt aSourceExt in tmpList) {
					Timer.Instance.StopDelay(aSourceExt.delayId, true);
				}
				//clear and release
				tmpList.Clear();
				mLocalPlayingAudioSourceExtDic.Clear();
			}
		}
		public void Play(int soundId, float delay) {
			if (soundId != 0) {
				AudioClip audioClip = BattleSoundMgr.Instance.GetAudioClip(soundId);
				if (null != audioClip) {
					// Start time is absolute game time, so Time.time 10.0 with a delay of 0.5
					// gives 10.5.
					float playStartTime = Time.time + delay;
					bool willPlay = true;
					//audio merge begin
					AudioSourceExt aSourceExt;
					// Merge rule: if any shared entry already holds the same clip starting within
					// 0.03 s, this request is dropped, so a start at 10.50 merges with one at
					// 10.52.
					foreach (KeyValuePair<int, AudioSourceExt> pair in msGlobalPlayingAudioSourceExtDic) {
						aSourceExt = pair.Value;
						if (audioClip == aSourceExt.audioSource.clip && Mathf.Abs(playStartTime-aSourceExt.startTime) < 0.03f) {
							willPlay = false;
						}
					}
					if (willPlay) {
						if (mUnusedAudioSourceExtStack.Count > 0) {
							// The pool still has a free source but the shared cap of four is
							// reached, so the earliest-started shared entry has its finish delay
							// stopped.
							if (msGlobalPlayingAudioSourceExtDic.Count == maxGlobalPlayingAudioSourceCount) {
								int removeIndex = FindOneThatWillRemoveFromDic(msGlobalPlayingAudioSourceExtDic);
								AudioSourceExt removeAudioSourceExt;
								if (msGlobalPlayingAudioSourceExtDic.TryGetValue(removeIndex, out removeAudioSourceExt)) {
									Timer.Instance.StopDelay(removeAudioSourceExt.delayId, true);
								} else {
									throw new UnityException("wrong!");
								}
							}
						} else {
							// The pool is empty, so this component's earliest-started source has
							// its delay stopped; the Pop below needs the stack to be non-empty
							// afterwards.
							int removeIndex = FindOneThatWillRemoveFromDic(mLocalPlayingAudioSourceExtDic);
							AudioSourceExt removeAudioSourceExt;
							if (mLocalPlayingAudioSourceExtDic.TryGetValue(removeIndex, out removeAudioSourceExt)) {
								Timer.Instance.StopDelay(removeAudioSourceExt.delayId, true);
							} else {
								throw new UnityException("wrong!");
							}
						}
						AudioSourceExt newAudioSourceExt = mUnusedAudioSourceExtStack.Pop();
						newAudioSourceExt.audioSource.enabled = true;
						newAudioSourceExt.audioSource.clip = audioClip;
						BattleAudioCfgMgr.Instance.InsertAudioSource(newAudioSourceExt.audioSource, newAudioSourceExt.audioType);
						float volume = BattleSoundMgr.Instance.GetVolume(soundId);
						newAudioSourceExt.audioSource.volume = volume;
						newAudioSourceExt.audioSource.PlayDelayed(delay);
						newAudioSourceExt.startTime = playStartTime;

						msGlobalPlayingAudioSourceExtDic.Add(newAudioSourceExt.Id, newAudioSourceExt);
						mLocalPlayingAudioSourceExtDic.Add(newAudioSourceExt.Id, newAudioSourceExt);
						// The finish delay covers the start delay, the clip length and a 0.05 s
						// margin, so a delay of 0.5 with a 2.0 s clip schedules onPlayFinish after
						// 2.55 s.
						newAudioSourceExt.delayId = Timer.Instance.StartDelay(delay + audioClip.length + 0.05f, onPlayFinish, newAudioSourceExt.Id);
					}
				} else {
					UnityEngine.Debug.LogError(string.Format("Sound Not Found ! Sound Id = {0}", soundId));
				}
			}
		}
	}
}
