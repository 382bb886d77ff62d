/*
 * Lists the arena targets held by TopArenaProxy in a wrapped scroll view and asks for a rival's
 * formations when the rival is tapped. Awake reads the player's own fight type and zone and picks
 * the formation queue ids from the fight type. Init copies the proxy's target dictionary into
 * rivalList and sets up the wrap content with initItem and onClickItem. onClickItem records the
 * tapped user id and sends the request. ShowDetail, called after that, finds the recorded id in
 * rivalList and fills the detail panel, so it depends on onClickItem having run first.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Protocol;

public class TopPVPRivalWndComponent : MonoBehaviour
{
    List<TopArenaProxy.TopArenaTargetData> rivalList = new List<TopArenaProxy.TopArenaTargetData>();
    public GameObject m_closeBtn;

    public PUIWrapContent m_puiWrap;
    public GameObject m_rivalDetail;
    public GameObject m_item;
    private List<uint> queues;
    private int fighttype;
    private uint currentClickID;
    private int zoneID;

    void Awake()
    {
        TopArenaProxy proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
        fighttype = proxy.TopArenaSelfInfo.byFightType;
        zoneID = proxy.TopArenaSelfInfo.byZoneId;
        queues = new List<uint>();
        // Only fight types 1, 2 and 3 fill queues; any other value leaves it empty, and
        // onClickItem then sends a request with no form ids.
        switch (fighttype)
        {
            case 3:
                {
                    queues.Add(31);
                    queues.Add(32);
                    queues.Add(33);
                    queues.Add(34);
                    queues.Add(35);
                    break;
                }
            case 1:
                {
                    queues.Add(36);
                    queues.Add(37);
                    queues.Add(38);

                    break;
                }
            case 2:
                {
                    queues.Add(39);
                    queues.Add(40);
                    queues.Add(41);
                    break;
                }
        }

    }


    public void Init()
    {
        TopArenaProxy proxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
        // Cleared first so that repeated Init calls do not stack duplicate entries; the order
        // follows the dictionary's enumeration order.
        rivalList.Clear();
        foreach (TopArenaProxy.TopArenaTargetData data in proxy.TargetInfoDic.Values)
        {
            rivalList.Add(data);
        }
        // rivalList is never null at this point, so the test comes down to whether the proxy holds
        // any targets.
        if (rivalList == null || rivalList.Count == 0)
        {
            m_item.SetActive(false);
        }else
        {
            m_item.SetActive(true);
        }
        // The count given to the wrap content is capped at 4: seven rivals give 4, three rivals
        // give 3.
        if (rivalList.Count > 4)
        {
            PublicFunction.SetPUIWrapContent(m_puiWrap, false, 4, 4, onClickItem, initItem, 0f);
        }
        else
        {
            PublicFunction.SetPUIWrapContent(m_puiWrap, false, rivalList.Count, 4, onClickItem, initItem, 0f);
        }
    }

    private void initItem(GameObject obj, int index)
    {
        // index comes from the wrap content and indexes rivalList directly, so it must stay below
        // rivalList.Count.
        obj.GetComponent<TopPVPRivalItem>().InitItem(rivalList[index], index);
    }

    private void onClickItem(GameObject obj)
    {
        uint userid = obj.GetComponent<TopPVPRivalItem>().userid;
        // Kept so that ShowDetail, which runs later, knows which rival to show.
        currentClickID = userid;
        List<RoleFormReqForms> targetForms = new List<RoleFormReqForms>();
        RoleFormReqForms reqestForm = new RoleFormReqForms();
        reqestForm.dwUserId = userid;
        // One request entry carries this user id together with every queue id chosen in Awake.
        reqestForm.vecForms.AddRange(queues);
        targetForms.Add(reqestForm);
        TopArenaProxy.SendReqFormsInfoList(56323u, targetForms, 0);


    }

    public void ShowDetail()
    {
        m_rivalDetail.SetActive(true);
        // Linear search by user id; if nothing matches, the panel is still activated but never
        // filled.
        foreach (TopArenaProxy.TopArenaTargetData data in rivalList)
        {
            if (data.targetInfo.dwUserId == currentClickID)
            {
                m_rivalDetail.GetComponent<TopPVPRivalDetail>().InitDetail(data, fighttype, zoneID);
                return;
            }

        }
    }
}
