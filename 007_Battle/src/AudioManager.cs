/*
 * Plays background music, battle effects and UI sounds through AudioSources on the UI camera, and
 * stores volumes and on/off switches in DjPlayerPrefs. Init must run first: it reads the saved
 * settings, sets up the looping music source and adds one pooled source each for effects and UI
 * sounds. Switching music takes two steps: PlayBackgroundMusic only queues an ID, and Update fades
 * out, loads the clip, plays it and starts the FadeIn coroutine; these steps share the time field.
 * Effects and UI sounds play from pools that reuse an idle source or add one more, and the UI pool
 * stops growing while UIAudioSign is set. Clips come from preload caches keyed by resource key or
 * sound ID, or from the resource manager's load callback.
 */
using System.Collections.Generic;
using System.Collections;
using Mathf = UnityEngine.Mathf;

using SanGuo.DB;

/*
 * 背景音乐播放器
 * 不能作为全局变量使用，再其他类实例化好对象后直接使用其Play()方法即可播放背景音乐
 * 淡入淡出方法在Update()中处理
 */
public class AudioManager : UnityEngine.MonoBehaviour
{
    // 音乐类型
    public enum LoadType
    {
        // 预加载
        PRELOADING = 1,

        // 实时加载
        REALTIME = 2,
    }


    // 当前音乐
    private int mCurMusicID;

    // 下一首切换的音乐
    private int mNextMusicID;

    // 预加载的音效节点列表
    private System.Collections.Generic.List<UnityEngine.AudioSource> mEffectAudioSourceList = new System.Collections.Generic.List<UnityEngine.AudioSource>();

    // 预加载的UI音效节点列表
    private System.Collections.Generic.List<UnityEngine.AudioSource> mUIAudioSourceList = new System.Collections.Generic.List<UnityEngine.AudioSource>();

    // 预加载的音效列表
    private System.Collections.Generic.Dictionary<string, UnityEngine.AudioClip> mPreLoadingAudioDic = new System.Collections.Generic.Dictionary<string, UnityEngine.AudioClip>();

    // 预加载的音效列表
    private System.Collections.Generic.Dictionary<int, UnityEngine.AudioClip> mPreLoadingAudioDic0 = new System.Collections.Generic.Dictionary<int, UnityEngine.AudioClip>();

    // 背景音乐节点
    private UnityEngine.AudioSource mMusicSource;

    // 背景音乐总开关
    private bool mIsMusicOpen = true;

    // 音效总开关
    private bool mIsEffectAudioOpen = true;

    // UI音效总开关
    private bool mIsUIAudioOpen = true;

    // 当前背景音乐全局配置的音量
    private float mMusicVolume;

    // 当前音效总音量
    private float mEffectAudioVolume;

    // 当前UI音效总音量
    private float mUIAudioVolume;

    // 当前背景音乐自己设置的音量
    private float mCurMusicVolume;

    // 淡入淡出的渐变系数
    private float mFadeTime = 0.2f;

    // 淡入淡出计时参数
    private float time;

    // 用于标记战斗是否开始
    private bool mbDisableNextMusicSwitch = false;

    // 最大循环播放背景音乐资源数目
    private int mMaxMusicRes = 5;

    // 记录已使用过的背景音乐资源
    private List<string> mListMusicRes = new List<string>();

    private int Iterate;

    // 暂时增加UI音效区分标示
    public bool UIAudioSign = false;

    /// <summary>
    /// 播放器初始化
    /// </summary>
    public void Init()
    {
        // 从本地配置中获取玩家上次设置的游戏音量大小，没有的话启用默认值
        mMusicVolume = DjPlayerPrefs.fMusicVolume;
        mEffectAudioVolume = DjPlayerPrefs.fEffectAudioVolume;
        mUIAudioVolume = DjPlayerPrefs.fUIAudioVolume;

        // 背景音乐总开关(会受恢复默认设置影响)
        mIsMusicOpen = DjPlayerPrefs.isPlayMusic;

        // 音效总开关
        mIsEffectAudioOpen = DjPlayerPrefs.isPlayEffectAudio;

        // UI音效总开关
        mIsUIAudioOpen = DjPlayerPrefs.isPlayUIAudio;

        // 初始化设置当前背景音乐零时音量
        mCurMusicVolume = mMusicVolume;

        // 初始设置当前背景音乐ID为“空”(0为空)
        mCurMusicID = 0;

        // 初始设置下一次播放的背景音乐ID为“空”(0为空)
        mNextMusicID = 0;

        // The UI camera must exist before Init runs; the music, UI and effect AudioSources all
        // live on its GameObject, and later pool growth adds more components to that same object.
        UnityEngine.GameObject go = Game.GetUIManager().GetUICamera().gameObject;

        // 播放背景音乐的节点
        UnityEngine.Component audioComponent = go.GetComponent("AudioSource");
        // An AudioSource already on the camera is taken as the music source; either way it loops
        // at the saved music volume and is muted while music is switched off.
        if (audioComponent != null)
        {
            mMusicSource = audioComponent as UnityEngine.AudioSource;
            mMusicSource.volume = mMusicVolume;
            mMusicSource.loop = true;
            mMusicSource.mute = !mIsMusicOpen;
        }
        else
        {
            // 给主相机添加播放背景音乐的节点
            mMusicSource = go.AddComponent<UnityEngine.AudioSource>();
            mMusicSource.volume = mMusicVolume;
            mMusicSource.loop = true;
            mMusicSource.mute = !mIsMusicOpen;
        }
        // 预加载UI音效的节点
        UnityEngine.AudioSource UIAudioSource = null;
        // If UIAudioSign is already set here, this source never enters the pool, so the pool
        // starts empty and UI sounds are dropped until the sign is cleared and a play grows the
        // pool.
        UIAudioSource = go.AddComponent<UnityEngine.AudioSource>();
        UIAudioSource.playOnAwake = false;
        UIAudioSource.volume = mUIAudioVolume;
        UIAudioSource.loop = false;
        UIAudioSource.mute = !mIsUIAudioOpen;

        
        // 战斗中区分UI音效 begin =========================================================
        if (!UIAudioSign)
        {
            mUIAudioSourceList.Add(UIAudioSource);
        }
        // =================================================== end
        
        // 预加载音效的节点
        UnityEngine.AudioSource EffectAudioSource = null;
        // The effect pool always starts with one idle source, so the first effect reuses it
        // instead of adding a component.
        EffectAudioSource = go.AddComponent<UnityEngine.AudioSource>();
        EffectAudioSource.playOnAwake = false;
        EffectAudioSource.volume = mEffectAudioVolume;
        EffectAudioSource.loop = false;
        EffectAudioSource.mute = !mIsEffectAudioOpen;
        mEffectAudioSourceList.Add(EffectAudioSource);

    }

    /// <summary>
    /// 预加载音效 
    /// </summary>
    private void preLoadingAudio()
    {
        // Only entries whose LoadType equals PRELOADING (1) are requested. Each loaded clip is
        // cached twice: by resource key, passed through as userData, for the effect paths, and by
        // sound ID for PlayUIAudio.
        System.Collections.Generic.Dictionary<int, Sound> SoundDic = DBStore.instance.SoundDic();
        foreach (var kvp in SoundDic)
        {
            // 预加载
            if (kvp.Value.LoadType == (int)LoadType.PRELOADING)
            {
                Game.GetResourceManager().LoadResByKey(kvp.Value.Key, (key, obj, userData) =>
                {
                    // 缓存预加载的音效
                    mPreLoadingAudioDic[userData as string] = obj as UnityEngine.AudioClip;
                    // Each foreach iteration has its own kvp, so a callback that runs later still
                    // records the ID of the entry that requested it.
                    mPreLoadingAudioDic0[kvp.Value.ID] = obj as UnityEngine.AudioClip;
                }, kvp.Value.Key);
            }
        }
    }

    /// <summary>
    /// 设置是否监听声音变化
    /// </summary>
    /// <param name="enable"></param>
    public void EnableAudioListener(bool enable)
    {
        // If the UI camera or its AudioListener is missing, the call does nothing.
        var uiCamera = Game.GetUIManager().GetUICamera();
        if (uiCamera != null)
        {
            var audioListener = uiCamera.GetComponent<UnityEngine.AudioListener>();
            if (audioListener != null)
            {
                audioListener.enabled = enable;
            }   
        }
    }

    /// <summary>
    /// 播放器更新
    /// </summary>
    void Update()
    {
        // 如果下一首背景音乐ID不为“空”，播放背景音乐
        if (mNextMusicID > 0)
        {
            // 当前音乐淡出
            FadeOut();

            // 判断当前音乐是否已经淡出
            if (mMusicSource.volume <= 0)
            {
                // 初始化淡出淡入系数
                time = 0;

                // 把下一首音乐ID改成当前音乐ID
                mCurMusicID = mNextMusicID;

                // 获取音乐信息
                Sound soundInfo = DBStore.instance.getSound(mNextMusicID);

                // mCurMusicID is already updated at this point, so a missing sound record still
                // ends the switch: music stays at volume zero and that ID is recorded as current.
                if (soundInfo != null)
                {
                    // The configured volume is scaled by the saved music volume and clamped to 0..1,
                    // keeping the fade target inside AudioSource's range.
                    mCurMusicVolume = UnityEngine.Mathf.Clamp(soundInfo.Volume * mMusicVolume, 0.0f, 1.0f);

                    // The clip is assigned and played inside the load callback, and FadeIn starts
                    // from the time reset above, so volume rises from zero. Example: a sound
                    // Volume of 0.8 with a saved music volume of 0.5 gives a target of 0.4.
                    Game.GetResourceManager().LoadResByKey(soundInfo.Key, (ResName, obj, userData) =>
                    {
                        // 判断是否是旧资源
                        if (mListMusicRes.Contains(soundInfo.Key))
                        {
                            // 如果是旧资源，直接播放而不作资源加载处理
                        }
                        else
                        {
                            // 如果是新资源则记录
                            mListMusicRes.Add(soundInfo.Key);
                        }

                        // 设置音乐数据
                        mMusicSource.clip = obj as UnityEngine.AudioClip;
                        // 播放背景音乐
                        mMusicSource.Play();
                        // 背景音乐淡入
                        StartCoroutine(FadeIn());
                        
                    }, null);
                }

                // Clearing the pending ID ends the switch, so later frames stop fading out until
                // PlayBackgroundMusic queues another ID.
                mNextMusicID = 0;
            }
        }
    }

    /// <summary>
    /// 背景音乐淡入
    /// </summary>
    public System.Collections.IEnumerator FadeIn()
    {
        // Each frame, time grows by target / mFadeTime * deltaTime and the volume is set to
        // Lerp(0, target, time), so the fade lasts about mFadeTime / target seconds. Example:
        // target 0.4, mFadeTime 0.2 and deltaTime 0.02 add 0.04 per frame and reach 0.4 after
        // about 25 frames (0.5 s). A target of 0 skips the loop.
        while (mMusicSource.volume < mCurMusicVolume)
        {
            float fVolume = 0.0f;

            time += mCurMusicVolume / mFadeTime * UnityEngine.Time.deltaTime;

            fVolume = UnityEngine.Mathf.Lerp(0, mCurMusicVolume, time);

            if (fVolume > mCurMusicVolume)
            {
                fVolume = mCurMusicVolume;
            }

            mMusicSource.volume = fVolume;

            yield return null; 
        }

        StopCoroutine("FadeIn");

        // Update and FadeOut also use time, so it is zeroed once the fade finishes and the next
        // fade starts from the beginning.
        time = 0;
    }

    /// <summary>
    /// 背景音乐淡出
    /// </summary>
    public void FadeOut()
    {
        // 如果当前背景音乐不为“空”
        if (mCurMusicID > 0)
        {
            // 淡出预留功能，这里暂时以直接关闭实现
            mMusicSource.volume = 0.0f;
            // Because the volume is zeroed at once, Update sees volume 0 on the same frame and
            // switches tracks without a gradual fade.
            return;
        }

        // 根据淡出系数计算淡出后的音量
        float fFadeVolume = mCurMusicVolume;

        // The gradual branch runs only while no music has played yet (mCurMusicID is 0). Example:
        // mCurMusicVolume 0.5 and deltaTime 0.02 step time by 0.05, giving 0.475, 0.45 and so on,
        // and reach 0 after 20 frames. A volume of 0 switches at once.
        time += mCurMusicVolume / mFadeTime * UnityEngine.Time.deltaTime;

        fFadeVolume = UnityEngine.Mathf.Lerp(mCurMusicVolume, 0, time);

        if (fFadeVolume < 0)
        {
            fFadeVolume = 0;
        }

        mMusicSource.volume = fFadeVolume;
    }

    /// <summary>
    /// 获取背景音乐的音量
    /// </summary>
    /// <returns></returns>
    public float GetMusicVolume()
    {
        // This returns the source's live volume, which drops to 0 during a switch and then follows
        // the fade-in, unlike the UI and effect getters, which return the stored settings.
        return mMusicSource.volume;
    }

    /// <summary>
    /// 获取UI音效的音量
    /// </summary>
    /// <returns></returns>
    public float GetUIAudioVolume()
    {
        return mUIAudioVolume;
    }

    /// <summary>
    /// 获取音效的音量
    /// </summary>
    /// <returns></returns>
    public float GetEffectAudioVolume()
    {
        return mEffectAudioVolume;
    }
    

    /// <summary>
    /// 获取背景音乐的状态
    /// </summary>
    /// <returns></returns>
    public bool GetMusicState()
    {
        return mIsMusicOpen;
    }

    /// <summary>
    /// 获取UI音效的状态
    /// </summary>
    /// <returns></returns>
    public bool GetUIAudioState()
    {
        return mIsUIAudioOpen;
    }

    /// <summary>
    /// 获取音效的状态
    /// </summary>
    /// <returns></returns>
    public bool GetEffectAudioState()
    {
        return mIsEffectAudioOpen;
    }

    /// <summary>
    /// 播放全部
    /// </summary>
    public void SetAllPlay()
    {
        SetMusicPlay();
        SetEffectAudioPlay();
        SetUIAudioPlay();
    }

    /// <summary>
    /// 暂停全部
    /// </summary>
    public void SetAllPause()
    {
        SetMusicPause();
        SetEffectAudioPause();
        SetUIAudioPause();
    }

    /// <summary>
    /// 停播全部
    /// </summary>
    public void SetAllStop()
    {
        // The UI stop also empties the UI pool, so after SetAllStop the next UI sound has to add a
        // new source, and it can only do so while UIAudioSign is false.
        SetMusicStop();
        SetEffectAudioStop();
        SetUIAudioStop();
    }

    /// <summary>
    /// 获取当前的背景音乐ID
    /// </summary>
    /// <returns></returns>
    public int GetCurMusicID()
    {
        return mCurMusicID;
    }

    /// <summary>
    /// 禁用下一次歌曲切换（副本战斗中使用）
    /// </summary>
    public void DisableNextMusicSwitch()
    {
        // The flag causes exactly one later PlayBackgroundMusic call to be ignored, whatever its
        // ID, and that call clears it.
        mbDisableNextMusicSwitch = true;
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="musicID"></param>
    public void PlayBackgroundMusic(int musicID)
    {
        // This check comes before the same-ID check, so even a repeat of the current ID uses up
        // the flag.
        if (mbDisableNextMusicSwitch)
        {
            mbDisableNextMusicSwitch = false;
            return;
        }
        // 如果已经正在播放该背景音乐则直接退出
        if (mCurMusicID == musicID)
        {
            // Only the current ID is compared, not the pending one. Several calls made before a
            // fade completes leave the last one queued, and an ID of 0 or below cancels a pending
            // switch because Update acts only on positive IDs.
            return;
        }

        // 设置下一次播放的背景音乐
        mNextMusicID = musicID;
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    public void SetMusicPlay()
    {
        if (mMusicSource != null)
        {
            mMusicSource.Play();
        }
    }

    /// <summary>
    /// 暂停背景音乐
    /// </summary>
    public void SetMusicPause()
    {
        if (mMusicSource != null)
        {
            mMusicSource.Pause();
        }
    }

    /// <summary>
    /// 停播背景音乐
    /// </summary>
    public void SetMusicStop()
    {
        if (mMusicSource != null)
        {
            mMusicSource.Stop();
        }
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    public void SetEffectAudioPlay()
    {
        for (int i = 0; i < mEffectAudioSourceList.Count; i++)
        {
            // Each pooled source replays whatever clip it last held, including sources whose sound
            // had already finished.
            mEffectAudioSourceList[i].Play();
        }
    }

    /// <summary>
    /// 暂停音效
    /// </summary>
    public void SetEffectAudioPause()
    {
        for (int i = 0; i < mEffectAudioSourceList.Count; i++)
        {
            mEffectAudioSourceList[i].Pause();
        }
    }

    /// <summary>
    /// 停播音效
    /// </summary>
    public void SetEffectAudioStop()
    {
        for (int i = 0; i < mEffectAudioSourceList.Count; i++)
        {
            mEffectAudioSourceList[i].Stop();
        }
    }

    /// <summary>
    /// 播放UI音效
    /// </summary>
    public void SetUIAudioPlay()
    {
        for (int i = 0; i < mUIAudioSourceList.Count; i++)
        {
            mUIAudioSourceList[i].Play();
        }
    }

    /// <summary>
    /// 暂停UI音效
    /// </summary>
    public void SetUIAudioPause()
    {
        for (int i = 0; i < mUIAudioSourceList.Count; i++)
        {
            mUIAudioSourceList[i].Pause();
        }
    }

    /// <summary>
    /// 停播UI音效并清空UI音效节点列表
    /// </summary>
    public void SetUIAudioStop()
    {
        for (int i = 0; i < mUIAudioSourceList.Count; i++)
        {
            mUIAudioSourceList[i].Stop();
        }

        // Clear drops only the pool's references; the stopped AudioSource components stay on the
        // camera, and later UI sounds add new components rather than reusing these.
        mUIAudioSourceList.Clear();
    }

    /// <summary>
    /// 设置背景音乐开关
    /// </summary>
    public bool isPlayMusic
    {
        get
        {
            return DjPlayerPrefs.isPlayMusic;
        }

        // The getter reads the saved preference. The setter also updates the cached flag that is
        // used when new sources are set up, and muting leaves the track playing, so its position
        // is kept.
        set
        {
            DjPlayerPrefs.isPlayMusic = value;

            mIsMusicOpen = value;

            // 设置音效状态
            if (mMusicSource != null)
            {
                mMusicSource.mute = !mIsMusicOpen;
            }
        }
    }

    /// <summary>
    /// 设置音效开关
    /// </summary>
    public bool isPlayEffectAudio
    {
        get
        {
            return DjPlayerPrefs.isPlayEffectAudio;
        }

        // Every pooled effect source is muted or unmuted now; sources created later take their
        // mute state from mIsEffectAudioOpen.
        set
        {
            DjPlayerPrefs.isPlayEffectAudio = value;

            mIsEffectAudioOpen = value;

            for (int i=0; i<mEffectAudioSourceList.Count; i++)            
            {
                if (mEffectAudioSourceList != null)
                {
                    mEffectAudioSourceList[i].mute = !mIsEffectAudioOpen;
                }
            }
        }
    }

    /// <summary>
    /// 设置UI音效开关
    /// </summary>
    public bool isPlayUIAudio
    {
        get
        {
            return DjPlayerPrefs.isPlayUIAudio;
        }

        // Every pooled UI source is muted or unmuted now; sources created later read
        // mIsUIAudioOpen.
        set
        {
            DjPlayerPrefs.isPlayUIAudio = value;

            mIsUIAudioOpen = value;

            for (int i = 0; i < mUIAudioSourceList.Count; i++)
            {
                if (mUIAudioSourceList != null)
                {
                    mUIAudioSourceList[i].mute = !mIsUIAudioOpen;
                }
            }
        }
    }

    /// <summary>
    /// 设置背景音乐音量
    /// </summary>
    public float fMusicVolume
    {
        get
        {
            return DjPlayerPrefs.fMusicVolume;
        }

        // The clamped value goes straight onto the music source without the per-track Volume
        // scaling applied in Update; that scaled target is recomputed only on the next track
        // switch. Example: 1.5 is stored and applied as 1.
        set
        {
            mMusicVolume = UnityEngine.Mathf.Clamp(value, 0.0f, 1.0f);

            if (mMusicSource != null)
            {
                mMusicSource.volume = mMusicVolume;
            }

            DjPlayerPrefs.fMusicVolume = mMusicVolume;
        }
    }

    /// <summary>
    /// 设置UI音效音量
    /// </summary>
    public float fUIAudioVolume
    {
        get
        {
            return DjPlayerPrefs.fUIAudioVolume;
        }
        // Pooled UI sources get the raw setting here, but each UI play rescales it by that sound's
        // Volume, so this value lasts on a source only until its next play.
        set
        {
            mUIAudioVolume = UnityEngine.Mathf.Clamp(value, 0.0f, 1.0f);

            for (int i = 0; i < mUIAudioSourceList.Count;i++ )
            {
                if (mUIAudioSourceList != null)
                {
                    mUIAudioSourceList[i].volume = mUIAudioVolume;
                }
            }

            DjPlayerPrefs.fUIAudioVolume = mUIAudioVolume;
        }
    }

    /// <summary>
    /// 设置音效音量
    /// </summary>
    public float fEffectAudioVolume
    {
        get
        {
            return DjPlayerPrefs.fEffectAudioVolume;
        }
        // Effects use this value unscaled, both here and when a clip is played.
        set
        {
            mEffectAudioVolume = UnityEngine.Mathf.Clamp(value, 0.0f, 1.0f);

            for (int i = 0; i < mEffectAudioSourceList.Count; i++)
            {
                if (mEffectAudioSourceList != null)
                {
                    mEffectAudioSourceList[i].volume = mEffectAudioVolume;
                }
            }

            DjPlayerPrefs.fEffectAudioVolume = mEffectAudioVolume;
        }
    }

    /// <summary>
    /// 播放UI音效
    /// (音效编号,延迟播放时间)
    /// </summary>
    public void PlayUIAudio(int soundID, float fDelayTime = 0)
    {
        Sound soundInfo = DBStore.instance.getSound(soundID);
        // Sounds with no record or an empty Key are ignored. A clip preloaded under this ID plays
        // directly; otherwise the coroutine starts from the load callback, so the delay counts
        // from when the load completes.
        if (soundInfo != null && !string.IsNullOrEmpty(soundInfo.Key))
        {
            // 如果这个音效被预加载过
            if (mPreLoadingAudioDic0.ContainsKey(soundID))
            {
                // 则播放预加载的音效
                StartCoroutine(_playUIAudioCoroutine(mPreLoadingAudioDic0[soundID], soundInfo, fDelayTime));
            }
            else {
                Game.GetResourceManager().LoadResByKey(soundInfo.Key, (ResName, obj, userData) =>
                {
                    StartCoroutine(_playUIAudioCoroutine(obj, soundInfo, fDelayTime));
                }, null);
            }
        }
    }

    private System.Collections.IEnumerator _playUIAudioCoroutine(UnityEngine.Object obj,Sound soundInfo,float fDelayTime)
    {
        // A null clip, for example from a failed load, or a missing record plays nothing.
        if (soundInfo != null && obj != null)
        {
            //UI音效多开
            yield return new UnityEngine.WaitForSeconds(fDelayTime);

            // 遍历UIAudioSource
            bool bUseOld = false;
            // The first pooled source that is not playing takes the sound. Example: a sound Volume
            // of 0.8 with a UI volume of 0.5 plays at 0.4.
            for (int i = 0; i < mUIAudioSourceList.Count; i++)
            {
                if (mUIAudioSourceList[i].isPlaying == false)
                {
                    mUIAudioSourceList[i].clip = obj as UnityEngine.AudioClip;
                    mUIAudioSourceList[i].playOnAwake = false;
                    // UI sounds play at their own configured volume scaled by the UI volume setting.
                    mUIAudioSourceList[i].volume = UnityEngine.Mathf.Clamp(soundInfo.Volume * mUIAudioVolume, 0.0f, 1.0f);
                    mUIAudioSourceList[i].loop = false;
                    mUIAudioSourceList[i].mute = !mIsUIAudioOpen;
                    mUIAudioSourceList[i].Play();
                    bUseOld = true;
                    break;
                }
            }

            // 战斗中不缓存UI音效 begin ==================
            if (!UIAudioSign && !bUseOld)
            {
                // When every pooled source is busy, the pool grows by one new source, but only
                // while UIAudioSign is false; with the sign set the sound is dropped.
                UnityEngine.AudioSource UIAudioSource = null;
                UIAudioSource = Game.GetUIManager().GetUICamera().gameObject.AddComponent<UnityEngine.AudioSource>();
                UIAudioSource.playOnAwake = false;
                UIAudioSource.volume = UnityEngine.Mathf.Clamp(soundInfo.Volume * mUIAudioVolume, 0.0f,1.0f);
                UIAudioSource.loop = false;
                UIAudioSource.mute = !mIsUIAudioOpen;
                UIAudioSource.clip = obj as UnityEngine.AudioClip;
                UIAudioSource.Play();
                mUIAudioSourceList.Add(UIAudioSource);
            }
            // =============================== end
        }
    }

    // 在没有消息框打开的情况下，播放UI音效
    public void OpenUIAudio()
    {
        // While this is set, a busy UI pool no longer grows, and Init leaves its new UI source out
        // of the pool.
        UIAudioSign = true; 
    }

    // 在有消息框打开的情况下，停止UI音效。
    // 原因：flip效果音效为UI音效，所有播放间隔相同。flip效果做这里会有会有同时发送3个requestList请求，导致UI音效播放列表里一次增加了3个音效节点，
    //       播放UI音效时遍历UI音效节点列表时节省时间3倍。
    public void CloseUIAudio()
    {
        // Clearing the sign lets the UI pool grow again when all of its sources are busy.
        UIAudioSign = false;
    }

    /// <summary>
    /// This returns the clip cached under the sound's resource key. Otherwise it starts a load and
    /// returns whatever the callback assigned before LoadResByKey returned, which is null unless
    /// the callback ran during that call. The id must be in the sound table, because the dictionary
    /// indexer throws KeyNotFoundException for unknown keys.
    /// </summary>
    public UnityEngine.AudioClip GetEffectAudioClip(int id)
    {
        Sound soundInfo = DBStore.instance.SoundDic()[id];
        UnityEngine.AudioClip audioClip = null;
        if (soundInfo != null)
        {
            string resName = soundInfo.Key;
            if (mPreLoadingAudioDic.ContainsKey(resName))
            {
                return mPreLoadingAudioDic[resName];
            }
            else
            {
                Game.GetResourceManager().LoadResByKey(resName, (key, obj, userData) =>
                {
                    audioClip = obj as UnityEngine.AudioClip;
                }, null);
            }
        }
        return audioClip;
    }

    /// <summary>
    /// The ID is resolved to its resource key and the sound is played by key; the id must exist in
    /// the sound table or the indexer throws KeyNotFoundException.
    /// </summary>
    public void PlayEffectAudio(int id, float fDelayTime = 0)
    {
        Sound soundInfo = DBStore.instance.SoundDic()[id];
        if (soundInfo != null)
        {
            string resName = soundInfo.Key;
            PlayEffectAudio(resName, fDelayTime);
        }
    }

    /// <summary>
    /// A preloaded clip skips the loader. Either path reaches LoadEffectAudioBack with the delay
    /// boxed into userData.
    /// </summary>
    public void PlayEffectAudio(string resName, float fDelayTime = 0)
    {
        if (mPreLoadingAudioDic.ContainsKey(resName))
        {
            LoadEffectAudioBack(resName, mPreLoadingAudioDic[resName], fDelayTime);
        }
        else
        {
            Game.GetResourceManager().LoadResByKey(resName, LoadEffectAudioBack, fDelayTime);
        }
    }

    /// <summary>
    /// userData must hold a boxed float delay, which both PlayEffectAudio paths supply; it is
    /// unboxed and passed to the playback coroutine.
    /// </summary>
    public void LoadEffectAudioBack(string ResName, UnityEngine.Object obj, object userData = null)
    {
        float time = (float)userData;
        StartCoroutine(PlayEffectAudioCoroutine(obj, time));
    }

    /// <summary>
    /// After the delay, the clip goes to the first idle pooled source. If all are busy, a new
    /// source is always added, and no shown path removes one, so the pool keeps the size of the
    /// largest overlap.
    /// </summary>
    private System.Collections.IEnumerator PlayEffectAudioCoroutine(UnityEngine.Object obj, float fDelayTime)
    {
        //音效多开
        yield return new UnityEngine.WaitForSeconds(fDelayTime);

        //遍历audioSource
        bool bUseOld = false;
        // Example: three overlapping effects with one pooled source add two sources; afterwards up
        // to three can play without the pool growing.
        for (int i = 0; i < mEffectAudioSourceList.Count; i++)
        {
            if (mEffectAudioSourceList[i].isPlaying == false)
            {
                mEffectAudioSourceList[i].clip = obj as UnityEngine.AudioClip;
                mEffectAudioSourceList[i].playOnAwake = false;
                // Effects always use the global effect volume, unlike UI sounds, which scale their
                // own configured volume by the UI volume.
                mEffectAudioSourceList[i].volume = mEffectAudioVolume;
                mEffectAudioSourceList[i].mute = !mIsEffectAudioOpen;
                mEffectAudioSourceList[i].loop = false;
                mEffectAudioSourceList[i].Play();
                bUseOld = true;
                break;
            }
        }

        // melee_player_dead_01一次进入100多个魂技播放，所以需要保留缓存容量
        if (!bUseOld)
        {
            UnityEngine.AudioSource EffectAudioSource = null;
            EffectAudioSource = Game.GetUIManager().GetUICamera().gameObject.AddComponent<UnityEngine.AudioSource>();
            EffectAudioSource.playOnAwake = false;
            EffectAudioSource.volume = mEffectAudioVolume;
            EffectAudioSource.loop = false;
            EffectAudioSource.mute = !mIsEffectAudioOpen;
            EffectAudioSource.clip = obj as UnityEngine.AudioClip;
            EffectAudioSource.Play();
            mEffectAudioSourceList.Add(EffectAudioSource);
        }
    }
}
