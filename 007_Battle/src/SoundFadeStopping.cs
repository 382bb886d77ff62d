/// <summary>
/// Fades an AudioSource to silence through a float tween that is advanced in Update, then stops it.
/// After stopping, it restores the volume the source had before the fade and clears its clip, then
/// calls the caller's callback. FadeStop does not fade if there is no source or if a fade is
/// already running. In those cases it calls the callback at once.
/// </summary>
public class SoundFadeStopping : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioSource audioSource;
    private UTweenFloat mVolumeFadeTween = new UTweenFloat();
    public SoundFadeStopping() {
    }
    private void Update() {
        if (mVolumeFadeTween.IsChanging()) {
            mVolumeFadeTween.Update();
            if (audioSource != null) {
                audioSource.volume = mVolumeFadeTween.current;
            }
            mVolumeFadeTween.CheckFinish();
        }
    }
    /// <summary>
    /// The userData array is built in FadeStop: slot 0 is the callback, slot 1 is the caller's
    /// data, and slot 2 is the volume before the fade.
    /// </summary>
    private void onFadeFinish(object userData) {
        object[] args = userData as object[];
        if (audioSource != null) {
            audioSource.Stop();
            // Restoring the saved volume means the next clip played on this source starts at its
            // old level instead of at zero.
            float volume = (float)args[2];
            audioSource.volume = volume;
            audioSource.clip = null;
        }
        SoundFadeStopping.FinishFadeStopDelegate callback = args[0] as SoundFadeStopping.FinishFadeStopDelegate;
        if (callback != null) {
            object callbackData = args[1];
            callback(callbackData);
        }
    }
    private void OnDestroy() {
        if (mVolumeFadeTween.IsChanging()) {
            mVolumeFadeTween.FinishChanging(false, true);
        }
    }
    public void FadeStop(SoundFadeStopping.FinishFadeStopDelegate del, object userData) {
        if (audioSource == null) {
            if (del != null) {
                del(userData);
            }
        } else if (mVolumeFadeTween.IsChanging()) {
            mVolumeFadeTween.FinishChanging(true, true);
            if (del != null) {
                del(userData);
            }
        } else {
            mVolumeFadeTween.from = audioSource.volume;
            mVolumeFadeTween.to = 0f;
            object[] args = new object[3];
            args[0] = del;
            args[1] = userData;
            args[2] = audioSource.volume;
            // The fade runs for 0.4f from the current volume down to 0f, with a linear curve.
            mVolumeFadeTween.Start(0.4f, true, UTween.TweenMode.Linear, new UTween.ChangeFinishDelegate(onFadeFinish), args);
        }
    }
    public delegate void FinishFadeStopDelegate(object userData);
}
