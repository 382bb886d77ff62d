/*
 * Holds a sound key and a flag that chooses press or release; OnPress takes the branch that
 * matches the press state and the flag.
 */
using UnityEngine;

public class UIAudio : MonoBehaviour {
    public int key = 0;
    public bool PlayAudioWhenMouseUP = false;//播放音效

    //触摸事件绑定
	public void OnPress( bool isPressed ){
        if (isPressed)
        {
            if (!PlayAudioWhenMouseUP)
            {
            }
           
        }
        else
        {
            if (PlayAudioWhenMouseUP)
            {
            }
        }
	}
}
