/*
 * Shows a rival's detail panel for the top arena. InitDetail fills the header (avatar, name, rank,
 * wins, motto, guild), then clones the m_team template. It makes one clone for the fixed 3v3
 * format or one per formation for the 1v1 and 2v2 formats, moving the panel and resizing the
 * background to fit. teamHandle fills each clone and calls TopArenaProxy.TopArenaTroopsHide with
 * zoneID, rank and a 1-based position to choose between hero icons and Hide markers. onClickClose
 * pops the back-key callback pushed by InitDetail and destroys the clones.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class TopPVPRivalDetail : MonoBehaviour
{
    public GameObject m_close;

    public UISprite m_background;

    public GameObject m_icon;
    public UILabel m_name;
    public UILabel m_rank;
    public UILabel m_wins;
    public UILabel m_motto;
    public UILabel m_guild;

    public GameObject m_team;

    int zoneID;
    int rank;

    int typeHeroCount;
    int typeWinCount;

    List<GameObject> cloneObjList = new List<GameObject>();

    List<SanGuo.Protocol.RoleFormInfoWithPowerStar> embattleData = new List<SanGuo.Protocol.RoleFormInfoWithPowerStar>();

    void Start()
    {
    }

    public void InitDetail(TopArenaProxy.TopArenaTargetData data,int type, int zoneId )
    {
        // Each call pushes one back-key callback and onClickClose pops it, so InitDetail and
        // closing must alternate.
        UIEventListener.Get(m_close).onClick = onClickClose;
        Game.Instance().PushKeyPressedCallBack(delegate()
        {
            onClickClose(null);
        });

        zoneID = zoneId;

        ShowIcon(m_icon, (int)data.showInfo.avatarId, IconType.HeroIcon, 1,0.85f, null, data.showInfo.campTitle);

        m_name.text = "[b]" + data.showInfo.roleName;

        m_rank.text = "[b]" + data.targetInfo.dwRank;
        m_wins.text = "[b]" + data.targetInfo.dwVictoryNum;
        // rank must be set before the switch below, because teamHandle passes it to
        // TopArenaTroopsHide.
        rank = (int)data.targetInfo.dwRank;
        m_motto.text = "[b]" + data.targetInfo.strSelfNotify;

        // An empty league name shows a localized placeholder instead.
        if (data.showInfo.leagueName == string.Empty)
        {
            m_guild.text = "[b]" + Game.GetLanguageByKey("IngameUI0024");
        }
        else
        {
            m_guild.text = "[b]" + data.showInfo.leagueName;
        }

        //只有1 2 3 3中模式 

        cloneObjList.Clear();
        embattleData.Clear();
        // embattleData now refers to the incoming list. Each entry is one formation, and
        // teamHandle indexes it by dataID or by loop position.
        embattleData = data.targetEmbattleList;

        // paf must exist for this type. WinTimes limits the Hide markers in 3v3, and MatchHeroNum
        // limits them per team in 1v1 and 2v2.
        SanGuo.DB.PeakArenaFormat paf = SanGuo.DB.DBStore.instance.getPeakArenaFormat(type);

        typeWinCount = paf.WinTimes;
        typeHeroCount = paf.MatchHeroNum;

        //create new one 
        switch (type)
        {
            // 3v3 builds a single clone that holds one hero per formation; dataID -1 tells
            // teamHandle to use that layout.
            case 3:  //3vs3固定阵形

                this.transform.localPosition = new Vector3(0, -130, 0);

                m_background.SetRect(-300, -50, 600, 360);

                GameObject itemClone = NGUITools.AddChild(base.gameObject, m_team);
                itemClone.SetActive(true);
                itemClone.transform.localPosition = new Vector3(m_team.transform.localPosition.x - 100, m_team.transform.localPosition.y, 0);

                cloneObjList.Add(itemClone);

                teamHandle(-1, type, itemClone);

                break;
            case 1:  //1vs1多阵型

                this.transform.localPosition = new Vector3(0, -40, 0);

                m_background.SetRect(-200, -238, 400, 540);

                // Each formation gets its own clone, shifted 80 units down per index. For example,
                // the third clone (i = 2) sits 160 below the template.
                for (int i = 0; i < embattleData.Count; i++)
                {
                    GameObject itemClone1 = NGUITools.AddChild(base.gameObject, m_team);
                    itemClone1.SetActive(true);
                    itemClone1.transform.localPosition = new Vector3(m_team.transform.localPosition.x, m_team.transform.localPosition.y - 80 * i, 0);

                    cloneObjList.Add(itemClone1);
                    teamHandle(i, type, itemClone1);
                }

                break;
            case 2:  //2vs2多阵型

                this.transform.localPosition = new Vector3(0, -40, 0);

                m_background.SetRect(-300, -238, 600, 540);

                for (int i = 0; i < embattleData.Count; i++)
                {
                    GameObject itemClone1 = NGUITools.AddChild(base.gameObject, m_team);
                    itemClone1.SetActive(true);
                    // Uses the same stacking as 1v1, shifted 97 units left to suit the wider
                    // 600-unit background.
                    itemClone1.transform.localPosition = new Vector3(m_team.transform.localPosition.x - 97, m_team.transform.localPosition.y - 80 * i, 0);

                    cloneObjList.Add(itemClone1);
                    teamHandle(i, type, itemClone1);
                }


                break;
            // Any other type builds no clones and leaves only the header.
            default:
                break;
        }

    }

    void ShowIcon(GameObject iconPar, int heroId, IconType iconType,
        int count,float scale, SanGuo.Protocol.HeroShowInfo heroinfo,int camptitle = -1)
    {
        GameObject recognition = null;


        // 查找
        Transform headIconTransform = iconPar.transform;

        bool needInit = false;

        // Children named IconPrefab(Clone) are reused and all other children are destroyed, so the
        // parent ends with at most the reused icon plus any new one.
        for (int i = 0; i < headIconTransform.childCount; i++)
        {
            GameObject iconObj = headIconTransform.GetChild(i).gameObject;
            if (iconObj.name == "IconPrefab(Clone)")
            {
                recognition = Game.GetResourceManager().GetIconByKey(iconObj, heroId, iconType, 10, IconSize.Fine);

                needInit = true;
            }
            else
            {
                NGUITools.Destroy(iconObj);
            }
        }

        if (!needInit)
        {
            recognition = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Fine);
        }


        // A non-zero fashion ID re-requests the icon on the same object, keyed by that ID, so the
        // fashion look replaces the base hero look.
        if (heroinfo!=null && heroinfo.dwFashionId != 0)
        {
            recognition = Game.GetResourceManager().GetIconByKey(recognition, (int)heroinfo.dwFashionId, iconType, 10, IconSize.Fine);
        }

        if (recognition != null)
        {
            BoxCollider boxCollider = recognition.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                // The collider is disabled so these icons are not clickable.
                boxCollider.enabled = false;
            }

            // 孙子图片的节点 设置
            Transform iconTransform = recognition.transform;
            iconTransform.parent = iconPar.transform;
            iconTransform.localPosition = Vector3.zero;
            iconTransform.localRotation = Quaternion.identity;
            iconTransform.localScale = new Vector3(scale, scale, scale);
            recognition.name = "IconPrefab(Clone)";

            if (heroinfo!=null)
            {
                iconTransform.GetComponent<UIIconManager>().SetStar(heroinfo.star);
                iconTransform.GetComponent<UIIconManager>().SetNewHeroQuantity(heroinfo.grade);
                iconTransform.GetComponent<UIIconManager>().SetNewHeroLv(heroinfo.level);
            }

            // camptitle -1 means skip SetPlayerIcon. Team icons pass -1, so only the header avatar
            // gets a player icon.
            if (camptitle != -1)
            {
                iconTransform.GetComponent<UIIconManager>().SetPlayerIcon(heroId, camptitle);
            }
        }
    }

    void onClickClose( GameObject obj )
    {
        Game.Instance().PopKeyPressedCallBack();

		foreach( GameObject child in cloneObjList)
        {
             // Only the clones are destroyed; the m_team template stays for the next InitDetail.
             Destroy(child);
        }

        this.gameObject.SetActive(false);
    }

    //设置子节点显示的数据
    private void teamHandle(int dataID , int type, GameObject itemClone)
    {
        GameObject battlePowerZone = PublicFunction.FindChildByNameInTager(itemClone, "BattlePower");
        GameObject iconParentZone  = PublicFunction.FindChildByNameInTager(itemClone, "IconList");

        // In 3v3, each formation contributes at most one hero. It is taken from form[1], with
        // heros[0] supplying star, grade and level, and only when form has more than two entries
        // and form[1] is non-zero.
        if (type == 3 && dataID==-1)
        { 
            battlePowerZone.SetActive(false);
            // iconNum advances only when a slot is filled, so heroes and markers pack into the
            // first children of IconList with no gaps. IconList needs at least as many children as
            // filled slots.
            int iconNum = 0;

            for (int i = 0; i < embattleData.Count; i++)
            {
                GameObject hideObj = PublicFunction.FindChildByNameInTager(iconParentZone.transform.GetChild(iconNum).gameObject, "Hide");

                GameObject iconShowZone = iconParentZone.transform.GetChild(iconNum).gameObject;


                // The hide check uses i + 1, the formation's 1-based position.
                if (!TopArenaProxy.TopArenaTroopsHide(zoneID,rank,i+1))
                {
                    if (embattleData[i].form.Count > 2)
                    {
                        if (embattleData[i].form[1] != 0)
                        {
                            ShowIcon(iconShowZone, (int)embattleData[i].form[1], IconType.HeroIcon, 1, 0.6f, embattleData[i].heros[0],-1);
                            iconNum++;
                        }
                    }
                }
                else
                {
                    // A hidden formation shows a Hide marker only for the first typeWinCount
                    // positions. For example, with WinTimes 2, positions 0 and 1 get markers and
                    // later hidden ones use no slot.
                    if (i < typeWinCount)
                    {
                        hideObj.SetActive(true);
                        iconNum++;
                    }
                }
            }
        }
        else
        { 
            // isTop is true when this team should be hidden. The check uses the 1-based team
            // number dataID + 1.
            bool isTop = TopArenaProxy.TopArenaTroopsHide(zoneID,rank,dataID+1);

            battlePowerZone.SetActive(true);

            if (!isTop)
            {
                battlePowerZone.GetComponent<UILabel>().text = "[b]" + embattleData[dataID].dwFormPower;
            }
            else
            {
                 battlePowerZone.GetComponent<UILabel>().text = "[b] ? ? ?";
            }

            // The rank badge sprite name comes from the team number; for example, dataID 0 gives
            // SG_UI_BTOPPVP_1.
            PublicFunction.FindChildByNameInTager(battlePowerZone, "RankSprite").GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_" + (dataID + 1).ToString();

            int iconNum = 0;

            for (int i = 0; i < embattleData[dataID].form.Count; i++)
            {   
                GameObject hideObj = PublicFunction.FindChildByNameInTager(iconParentZone.transform.GetChild(iconNum).gameObject, "Hide");
                GameObject iconShowZone = iconParentZone.transform.GetChild(iconNum).gameObject;


                if (!isTop)
                {
                    if (embattleData[dataID].form.Count > 0)
                    {
                        // Zero entries in form are empty positions and take no slot. A non-zero
                        // entry is matched to heros by tid for star, grade and level, and it takes
                        // a slot even when no hero matches.
                        if (embattleData[dataID].form[i] != 0)
                        {
                            foreach (var item in embattleData[dataID].heros)
                            {
                                if (item.tid == embattleData[dataID].form[i])
                                {
                                    ShowIcon(iconShowZone, (int)embattleData[dataID].form[i], IconType.HeroIcon, 1, 0.6f, item, -1);
                                }   
                            }

                            iconNum++;
                        }
                    }
                }
                else
                {
                    // When the team is hidden, only the first typeHeroCount form indices get a
                    // marker, counting empty positions too.
                    if (i < typeHeroCount)
                    {
                        hideObj.SetActive(true);
                        iconNum++;
                    }
                }            
            }
        }
    }
}
