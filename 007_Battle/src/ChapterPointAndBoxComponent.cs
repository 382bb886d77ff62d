/*
 * Passes a chapter scene to two optional parts: the info part also gets the chapter id and light
 * sprite, the box part gets the reward window; an unassigned part is skipped.
 */
using UnityEngine;

public class ChapterPointAndBoxComponent : UnityEngine.MonoBehaviour {

    public ChapterPointInfoComponent pointInfoComp = null;
    public ChapterPointBoxComponent pointBoxComp = null;

    public void ShowPointInfo(PVEProxy.ChapterScene sceneInfo, int chapterId, UISprite pointLightSprite, GameObject boxRewardWnd)
    {
        if(pointInfoComp != null)
        {
            pointInfoComp.ShowPointInfo(sceneInfo, chapterId, pointLightSprite);
        }
        if (pointBoxComp != null)
        {
            pointBoxComp.ShowSceneBox(sceneInfo, boxRewardWnd);
        }
    }
}
