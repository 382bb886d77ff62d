/*
 * On iPhone or Android, the first OnGUI call starts a coroutine that destroys this component's
 * GameObject three seconds later; on other platforms the object stays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// logo 播放组的ui组件
/// </summary>
public class PlayLogoMovieComponent : MonoBehaviour
{
    bool isPlaying = false;
    // Use this for initialization
    void Start()
    {
    }
     
    void OnGUI()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            // OnGUI can run several times per frame, so this flag makes sure only one timer
            // coroutine is started.
            if (!isPlaying)
            {
                isPlaying = true;
                string path = "file:///" + Application.streamingAssetsPath + "/logo.mp4";
                path = "jar:file://" + Application.dataPath + "!/assets/logo.mp4";

                StartCoroutine(moveTexturePlayEnd(3));
            }
        }
    }

    IEnumerator moveTexturePlayEnd(float duration)
    {
        yield return new WaitForSeconds(duration);
        Destroy(this.gameObject);
    }
}
