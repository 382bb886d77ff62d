/*
 * Shows one chapter reward as an icon and, while its collider child is held down, opens a reward
 * info window for that item. Start hooks the press callback to the first child that has a
 * BoxCollider. ShowChapterReward stores the item id and swaps in a new icon chosen by the item's
 * type. The press handler passes the stored id to the info window and shows it, then hides the
 * window on release.
 */
using UnityEngine;

/// <summary>
/// 单个奖励品质的组件
/// </summary>
public class ChapterSceneRewardCompoent : MonoBehaviour
{
    GameObject rewardInfoBtn;
    public GameObject rewardInfoWnd;
    int itemId;
    GameObject iconObj;

    // Use this for initialization
    void Start()
    {
        if(null != gameObject.GetComponentInChildren<BoxCollider>())
        {
            rewardInfoBtn = gameObject.GetComponentInChildren<BoxCollider>().gameObject;
            // The same handler receives true on press and false on release, so the window is
            // visible only while the button is held.
            UIEventListener.Get(rewardInfoBtn).onPress = OnClickRewardBtn;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClickRewardBtn(GameObject obj, bool ispressd)
    {
        if (ispressd == true)
        {
            SceneRewardInfoWndCpmponent sceneRewardInfoWndCpmponent = rewardInfoWnd.GetComponent<SceneRewardInfoWndCpmponent>();
            // itemId is whatever ShowChapterReward last stored; before any call it is 0.
            sceneRewardInfoWndCpmponent.ShowSceneRewardInfo(itemId);
            rewardInfoWnd.SetActive(true);
        }
        else
        {
            rewardInfoWnd.SetActive(false);
        }
    }

    public void ShowChapterReward(int i)
    {
        itemId = i;
        SanGuo.DB.Item item = SanGuo.DB.DBStore.instance.getItem(i);
        // The old icon is destroyed first, so repeated calls replace the icon instead of stacking
        // them; an unknown id leaves no icon at all.
        if (null != iconObj)
        {
            Destroy(iconObj);
            iconObj = null;
        }
        if (null != item)
        {
           GameObject obj = null;
           if(item.ItemType != SanGuo.Common.EItemType.EIT_HeroDebris)
            {
                obj = IconManager.GetInstance().GetIconByKey(null, itemId, IconType.ItemIcon, 20, IconSize.Fine);
                
            }
            else
            {
                obj = IconManager.GetInstance().GetIconByKey(null, itemId, IconType.HeroDebrisIcon, 20, IconSize.Fine);
            }
           
           // AddChild places a copy of the fetched icon under this object, and the fetched one is
           // then destroyed.
           iconObj = NGUITools.AddChild(gameObject, obj);
           Destroy(obj);
        }
    }
}
