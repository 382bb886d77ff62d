/*
 * Shows one rival row in the arena target list and starts a challenge against it. InitItem fills
 * the labels from a target record and stores that target's user id, which the challenge click then
 * passes to the embattle window. ShowIcon rebuilds the hero icon under m_icon, reusing a child
 * named "IconPrefab(Clone)" and destroying every other child.
 */
using UnityEngine;

public class TopPVPRivalItem : MonoBehaviour
{
    public GameObject m_icon;
    public UILabel m_name;
    public UILabel m_battlePower;
    public UILabel m_rank;
    public UILabel m_wins;
    public GameObject m_challenge;

    public int itemIndex;
    public uint userid;

    void Start()
    {
        // Assigning onClick with = replaces any listener already on m_challenge rather than adding
        // another one.
        UIEventListener.Get(m_challenge).onClick = onClickChallenge;
    }

    public void InitItem(TopArenaProxy.TopArenaTargetData data, int index)
    {
        itemIndex = index;
        ShowIcon(m_icon, (int)data.showInfo.avatarId, IconType.HeroIcon, 1, data.showInfo.campTitle);
        m_name.text = "[b]" + data.showInfo.roleName;
        m_rank.text = "[b]" + data.targetInfo.dwRank;
        m_wins.text = "[b]" + data.targetInfo.dwVictoryNum;
        m_battlePower.text = "[b]" + data.targetInfo.dwPower;
        // userid is read both by the challenge click and by TopPVPRivalWndComponent.onClickItem,
        // so InitItem must run before either of them.
        userid = data.targetInfo.dwUserId;
    }

    private void onClickChallenge(GameObject obj)
    {
        Game.GetUIManager().OpenWnd(TopArenaBattleEmbattleWnd.NAME, true, true, userid, EUILayer.MaxLayer);
    }

    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count, int camptitle)
    {
        GameObject heroIcon = null;

        Transform transf = iconPar.transform;
        bool isFound = false;
        for (int i = 0; i < transf.childCount; i++)
        {
            GameObject go = transf.GetChild(i).gameObject;
            // A child with the marker name is passed to GetIconByKey as the object to reuse, and
            // all other children are destroyed so leftovers from an earlier entry go away; with
            // several matches heroIcon keeps the last result.
            if (go.name == "IconPrefab(Clone)")
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(go, heroId, iconType, 10, IconSize.Fine);
                isFound = true;
            }
            else
            {
                NGUITools.Destroy(go);
            }
        }

        if (!isFound)
        {
            // With no marked child, null is passed so a new icon is requested.
            heroIcon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }

        if (heroIcon != null)
        {
            BoxCollider collider = heroIcon.GetComponent<BoxCollider>();
            if (collider != null)
            {
                // With its collider off, the icon takes no touches, so presses pass through to the
                // row.
                collider.enabled = false;
            }

            Transform heroTrans = heroIcon.transform;
            heroTrans.parent = iconPar.transform;
            heroTrans.localPosition = Vector3.zero;
            heroTrans.localRotation = Quaternion.identity;
            heroTrans.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            // Giving it the marker name lets the next ShowIcon call find this object and reuse it
            // instead of destroying it.
            heroIcon.name = "IconPrefab(Clone)";
            heroTrans.GetComponent<UIIconManager>().SetPlayerIcon(heroId, camptitle);
        }
    }
}
