/*
 * Fills one selectable hero portrait in the change-icon window and sends the chosen portrait to
 * the server on click. InitItemData reuses a portrait child from an earlier fill or builds a new
 * one from the hero id. It then places it under the "Icon" node and decides whether it is covered
 * and unclickable. For the player's main role in the branch-2 mode, the cover is lifted only for
 * the item matching the camp rank, or for the first item when the player has no camp. OnClickIcon
 * sends the stored id and hides the owning window.
 */
using UnityEngine;
/// <summary>
/// 宝石头像更换ictm
/// </summary>
public class ChangeIconItem : MonoBehaviour
{
    private ulong tid;
    private GameObject changeIconWnd;

    /// <summary>
    /// data is the hero id, wnd the window closed after a click, index the item's position in the
    /// list.
    /// </summary>
    public void InitItemData(ulong data, GameObject wnd, int index, bool isBranch2, string officeName)
    {
        this.changeIconWnd = wnd;
        this.tid = data;
        GameObject Icon = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Icon").gameObject;

        SanGuo.DB.Hero hero = SanGuo.DB.DBStore.instance.getHero((int)data);

        GameObject clone = null;
        bool sign = false;
        Transform t = Icon.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject children = t.GetChild(i).gameObject;
            // A child from an earlier call is refreshed in place when the hero exists, or
            // destroyed when it does not, so the item never shows a stale portrait.
            if (children.name == "IconPrefab(Clone)")
            {
                if (hero != null)
                {
                    clone = Game.GetResourceManager().GetIconByKey(children, (int)data, IconType.HeroIcon, 0, IconSize.Thick);
                    sign = true;
                }
                else
                {
                    GameObject.DestroyImmediate(children);
                }
            }
        }

        // A new portrait is created only when no old one was reused and the hero exists; with no
        // hero, clone stays null and the item shows nothing.
        if (!sign && hero != null)
		{
            clone = Game.GetResourceManager().GetIconByKey(null, (int)data, IconType.HeroIcon, 0, IconSize.Thick);
		}
		
        if (clone != null)
        {
            BoxCollider box = clone.GetComponent<BoxCollider>();
            if (box != null)
            {
                box.enabled = true;
            }
            Transform cloneTransform = clone.transform;
            cloneTransform.parent = Icon.gameObject.transform;
            cloneTransform.localPosition = Vector3.zero;
            cloneTransform.localRotation = Quaternion.identity;
            cloneTransform.localScale = Vector3.one;
            // The fixed name is what the loop above searches for on the next call.
            clone.name = "IconPrefab(Clone)";
            clone.AddComponent<UIDragScrollView>();
            UIEventListener.Get(clone).onClick = OnClickIcon;

            PlayerProxy prototype = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // Only the main role's portrait gets the office sprite and starts covered with clicks
            // off.
            if (isBranch2 && data.Equals(prototype.playerBaseInfo.mainRoleID))
            {
                PublicFunction.FindChildByNameInTager(clone, "Icon").GetComponent<UISprite>().spriteName = officeName;
                PublicFunction.FindChildByNameInTager(clone, "Cover").SetActive(true);
                if (box != null)
                    box.enabled = false;

                //如果是军团君主
                if (prototype.playerBaseInfo.campID != 0)
                {
                    // With a camp, mLastSelfRank is 1-based: a rank of 3 unlocks the item at index
                    // 2, and a rank of 0 unlocks none.
                    if (CampProxy.mLastSelfRank != 0 && index.Equals(CampProxy.mLastSelfRank - 1))
                    {
                        PublicFunction.FindChildByNameInTager(clone, "Cover").SetActive(false);
                        if (box != null)
                            box.enabled = true;
                    }
                }
                else
                {
                    if (index == 0)
                    {
                        PublicFunction.FindChildByNameInTager(clone, "Cover").SetActive(false);
                        if (box != null)
                            box.enabled = true;
                    }
                }
            }
            else
            {
                // Every other portrait is uncovered and keeps its collider on.
                PublicFunction.FindChildByNameInTager(clone, "Cover").SetActive(false);
            }
        }
    }

    private void OnClickIcon(GameObject obj)
    {
        //界面触控音效
        Game.GetAudioManager().PlayUIAudio(AudioConst.ui_click, 0);


        //发送协议
        PlayerProxy prototype = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        prototype.ReqModPic(this.tid);
        if (changeIconWnd != null)
        {
            changeIconWnd.SetActive(false);
        }
    }
}
