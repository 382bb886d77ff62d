/*
 * Drives a record window with three lists, each with its own background and PUIWrapContent: arena
 * fight logs (Init1), star-challenge records (Init2) and guild-dungeon spot logs (Init3). Each
 * Init copies the incoming data into a field, then passes a row count and a callback to
 * PublicFunction.SetPUIWrapContent. The callbacks inititem1 to inititem3 later index those fields
 * to fill each row, so the fields must stay as set while the list is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;


public class TopPVPRecordWndComponent : MonoBehaviour
{

    public GameObject m_closeBtn1;
    public GameObject m_closeBtn2;
    public GameObject m_closeBtn3;

    public GameObject m_background1;
    public GameObject m_background2;
    public GameObject m_background3;

    //个人记录翻页
    public  PUIWrapContent m_puiwarp1;
    public  PUIWrapContent m_puiwarp2;
    public  PUIWrapContent m_puiwarp3;



    private int PAGNUMMine = 5;

    List<TopArenaProxy.FightLogData>       dataList1 = new   List<TopArenaProxy.FightLogData>();
    List<GetStarProxy.GetStarFightLog>     dataList2 = new   List<GetStarProxy.GetStarFightLog>();
    List<uint>                         monsterID = new List<uint>(); 
    Dictionary<int, TLPVESPOTRecord> dicdata = new Dictionary<int,TLPVESPOTRecord>();
    List<TLPVESPOTRecord> dataListText = new List<TLPVESPOTRecord>();


    public void Init1( List<TopArenaProxy.FightLogData> record )
    {
        m_background1.SetActive(true);
        dataList1.Clear();

        dataList1.AddRange(record);
        // Sorts newest first by dwTime. Equal times compare as 0, and List.Sort is not stable, so
        // the order of ties is not fixed.
        dataList1.Sort(delegate(TopArenaProxy.FightLogData a,TopArenaProxy.FightLogData b)
        {
            return dataSort(a, b);
        });

        PublicFunction.SetPUIWrapContent(
            m_puiwarp1, true, dataList1.Count, 5, null, inititem1, 0.0f);
    }


    public void Init2( List<GetStarProxy.GetStarFightLog> record )
    {
        int num = 0;
        // gp must exist. mGetStarBaseInfo may be null, in which case num stays 0 and monsterID
        // stays empty.
        GetStarProxy gp = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);
        if (gp.mGetStarBaseInfo!=null)
        {
            num = gp.mGetStarBaseInfo.vecMonster.Count;
        }

        m_background2.SetActive(true);
        dataList2.Clear();

        dataList2.AddRange(record);

        monsterID.Clear();

        if (gp.mGetStarBaseInfo != null)
        {
            foreach (var item in gp.mGetStarBaseInfo.vecMonster)
            {
                monsterID.Add(item.unMosterID);
            }
        }

        // After this loop, monsterID holds the base-info monsters that no record names as
        // lowpower.unMonster. Remove drops one occurrence per matching record.
        for (int i = 0; i < dataList2.Count; i++)
        {
            if (monsterID.Contains(dataList2[i].lowpower.unMonster))
            {
                monsterID.Remove(dataList2[i].lowpower.unMonster);
            }
        }

        // The row count is the larger of the monster count and the record count. For example, 5
        // monsters and 3 records give 5 rows, with rows 3 and 4 showing unfought monsters.
        if(dataList2.Count<num)
        {
            PublicFunction.SetPUIWrapContent(
            m_puiwarp2, true, num, 3, null, inititem2, 0.0f);
        }
        else
        {
            PublicFunction.SetPUIWrapContent(
            m_puiwarp2, true, dataList2.Count, 3, null, inititem2, 0.0f);
        }

    }

    public void Init3(NGAckFigthSpotLog record)
    {
        m_background3.SetActive(true);

        if (record!=null)
        {
            
            // Keys run backwards: with 3 logs the first gets key 2 and the last gets key 0, so row
            // 0 shows the last entry of SpotLogList.
            int iFrontint = record.SpotLogList.Count-1;

            foreach (var item in record.SpotLogList)
            {
                dicdata[iFrontint] = item;
                iFrontint--;
            }

            PublicFunction.SetPUIWrapContent(
            m_puiwarp3, true, dicdata.Count, 5, null, inititem3, 0.0f);
        }

    }

    void inititem1(GameObject obj, int index)
    {
        obj.GetComponent<TopPVPRecordItem>().
            Init(dataList1[index],this);
    }

    void inititem2(GameObject obj, int index)
    {
   
        // An index at or past the record count maps to monsterID[index - dataList2.Count]. For
        // example, with 3 records, row 4 shows monsterID[1].
        if ((index+1) > dataList2.Count)
        {
            obj.GetComponent<TopPVPRecordItemGetStar>().
                    Init(null,monsterID[(index+1-dataList2.Count-1)]);
        }
        else
        {
            obj.GetComponent<TopPVPRecordItemGetStar>().
                Init(dataList2[index], 0);
        }
    }

    void inititem3(GameObject obj, int index)
    {
        obj.GetComponent<TopPVPRecordItemLegionPve>().
            Init(dicdata[index]);
    }

    //进行排行榜纪录的数据排序
    private int dataSort(TopArenaProxy.FightLogData a, TopArenaProxy.FightLogData b)
    {
        // Sorts descending by dwTime: the CompareTo result is negated so that later times come
        // first.
        if (a.fightLog.dwTime == b.fightLog.dwTime)
        {
            return 0;
        }

        return -a.fightLog.dwTime.CompareTo(b.fightLog.dwTime);
    }

    private int dataSort2(TopArenaProxy.FightLogData a, TopArenaProxy.FightLogData b)
    {
        if (a.fightLog.dwTime == b.fightLog.dwTime)
        {
            return 0;
        }

        return -a.fightLog.dwTime.CompareTo(b.fightLog.dwTime);
    }
}
