/*
 * Splits one overall loading progress across four sliders in sequence, each covering a quarter of
 * the range, so each bar fills completely before the next one starts moving.
 */
using UnityEngine;

public class UILoadingBarSlider : MonoBehaviour {

    //4个进度条.
    public UISlider loadingBarSlider0;
    public UISlider loadingBarSlider1;
    public UISlider loadingBarSlider2;
    public UISlider loadingBarSlider3;

    /// <summary>
    /// 设置读条进度的显示.
    /// </summary>
    /// <param name="progress">Progress.</param>
    public void SetLoadingProgress( float progress )
    {
        if ( progress < 0.25f )
        {
            // Scales the first quarter to a full bar, e.g. progress 0.1 gives 0.1 / 0.25 = 0.4.
            loadingBarSlider0.value = progress / 0.25f;
            loadingBarSlider1.value = 0.0f;
            loadingBarSlider2.value = 0.0f;
            loadingBarSlider3.value = 0.0f;
        }
        else
        {
            // Past the first quarter, every earlier bar is held full and only the bar for the
            // current quarter is partial.
            loadingBarSlider0.value = 1.0f;

            if ( progress < 0.50f )
            {
                loadingBarSlider1.value = ( progress - 0.25f ) / 0.25f;
                loadingBarSlider2.value = 0.0f;
                loadingBarSlider3.value = 0.0f;
            }
            else
            {
                loadingBarSlider1.value = 1.0f;

                if ( progress < 0.75f )
                {
                    loadingBarSlider2.value = ( progress - 0.50f ) / 0.25f;
                    loadingBarSlider3.value = 0.0f;
                }
                else
                {
                    loadingBarSlider2.value = 1.0f;

                    if ( progress < 1.0f )
                    {
                        loadingBarSlider3.value = ( progress - 0.75f ) / 0.25f;
                    }
                    else
                    {
                        // Progress of 1.0 or more, including values above it, leaves all four bars
                        // full.
                        loadingBarSlider3.value = 1.0f;
                    }
                }
            }
        }
    }

}
