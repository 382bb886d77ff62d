/*
 * Fills one row of the guild-dungeon spot log. Init writes the player's name and level, looks up
 * the spot name, builds the avatar through ShowIcon and sets the star sprites from data.stars. The
 * avatar is reused across calls by a fixed child name. Clicking it opens the player info window
 * and requests that player's info, using the roleID stored by Init. ShowItemLoad blanks the texts
 * and destroys the avatar children.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class TopPVPRecordItemLegionPve : MonoBehaviour {

    public GameObject m_icon;

    public UILabel m_name;
    public UILabel m_nodeName;
    public UILabel m_level;

    public UILabel m_damTimes;

    public List<UISprite> m_starList;


    int limit;
    uint roleID;
    public void Init(TLPVESPOTRecord data)
    {
        // roleID is kept for onClickIcon, which runs later when the avatar is clicked.
        roleID = data.uid;

        m_name.text = "[b]" + data.name;
        m_level.text = "[b]" + data.level;

        m_damTimes.text = Game.GetLanguageByKey("GuildDungeonRule0011");

        SanGuo.DB.GuildDungeonSpot gds = SanGuo.DB.DBStore.instance.getGuildDungeonSpot((int)data.spotid);
        // A missing spot entry leaves m_nodeName unchanged.
        if (gds!=null)
        {
            m_nodeName.text = Game.GetLanguageByKey(gds.SpotName);
        }

     ShowIcon (m_icon, (int)data.picid, IconType.HeroIcon,1,(int)data.camptitleid,0.55f);

     // Indices below data.stars get the filled star, and indices from 4 down to data.stars get the
     // empty one. So m_starList needs at least five entries and stars is expected to be 0 to 5.
     // For example, 3 stars fills indices 0–2 and leaves 3–4 empty.
     for (int i = 0; i < data.stars; i++ )
     {
         m_starList[i].spriteName = "SG_UI_ACustomsPass_Star";
     }

     for (int i = 4; i >= data.stars; i-- )
     {
         m_starList[i].spriteName = "SG_UI_ACustomsPass_StarB";
     }

    }

    public void ShowItemLoad()
    {
        m_name.text = string.Empty;
        m_level.text = string.Empty;
        m_nodeName.text = string.Empty;
        m_damTimes.text = string.Empty;


        // Object.Destroy is deferred to the end of the frame, so childCount does not shrink during
        // the loop and every child is visited.
        for (int i = 0; i < m_icon.transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(m_icon.transform.GetChild(i).gameObject);
        }
    }

    void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count, int camptitle, float scale)
    {
        // Any child named IconPrefab(Clone) is passed back to the resource manager for reuse and
        // every other child is destroyed. If no child matched, a new icon is requested with null.
        GameObject recognition = null;
        Transform headIconTransform = iconPar.transform;
        bool needInit = false;
        // 查找
        for (int i = 0; i < headIconTransform.childCount; i++)
        {
            GameObject iconObj = headIconTransform.GetChild(i).gameObject;
            if (iconObj.name == "IconPrefab(Clone)")
            {
                recognition = Game.GetResourceManager().GetIconByKey(iconObj, heroId, iconType, 10, IconSize.Thick);
                needInit = true;
            }
            else
            {
                NGUITools.Destroy(iconObj);
            }
        }


        if (!needInit)
        {
            recognition = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Thick);
        }

        if (recognition != null)
        {
            BoxCollider boxCollider = recognition.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                // The collider is enabled here because the avatar is the click target for
                // onClickIcon.
                boxCollider.enabled = true;
            }

            UIEventListener.Get(recognition).onClick = onClickIcon;

            // 孙子图片的节点 设置
            Transform iconTransform = recognition.transform;
            iconTransform.parent = iconPar.transform;
            iconTransform.localPosition = Vector3.zero;
            iconTransform.localRotation = Quaternion.identity;
            iconTransform.localScale = new Vector3(scale, scale, scale);

            // The fixed name is what the search loop matches on the next call.
            recognition.name = "IconPrefab(Clone)";
            iconTransform.GetComponent<UIIconManager>().SetPlayerIcon(heroId, camptitle);
        }
    }

    void onClickIcon( GameObject obj )
    {
        // Opens the player info window on the top layer, then requests that player's info by the
        // roleID set in Init.
        Game.GetUIManager().OpenWnd( PlayerRPGWnd.NAME, true, false, null, EUILayer.MaxLayer );
        ChatProxy cp = (ChatProxy)Facade.Instance.RetrieveProxy( ChatProxy.NAME );
        cp.SendReqChatInfo( roleID );
    }




}
