/*
 * Fills one row of the star-challenge record list. When data is non-null, Init shows two records
 * for a monster, lowpower and lowround, each with a player name and a value. When data is null, it
 * shows only the monster name and a not-fought text. Both see-record buttons share ClickSeeResult,
 * which tells them apart by GameObject name and sends the matching record's layer, monster, ID and
 * type through GetStarProxy.
 */
using System;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class TopPVPRecordItemGetStar : MonoBehaviour {
    public UILabel     m_monsterName;

    public UILabel     m_myname1;
    public UILabel     m_myname2;

    public UILabel     m_power;
    public UILabel     m_winNum;
    public UILabel     m_null;

    public GameObject  m_record1;   
    public GameObject  m_record2;

    public GameObject m_labelParent;

    GetStarProxy.GetStarFightLog dataInfo;

    void Start()
    {
        UIEventListener.Get(m_record1).onClick = ClickSeeResult;
        UIEventListener.Get(m_record2).onClick = ClickSeeResult;
    }

    public void Init( GetStarProxy.GetStarFightLog data , uint  monsterID)
    {
        dataInfo            = data;
        // monsterID is read only when data is null. The record window passes 0 otherwise, and the
        // name comes from lowpower.unMonster instead.
        if(data!=null)
        {
            m_labelParent.SetActive(true);
            SanGuo.DB.Tower   acTower = SanGuo.DB.DBStore.instance.getTower( (int)data.lowpower.unMonster );

            string text;

            if (acTower != null)
            {
                text=Game.GetLanguageByKey((acTower).NameLanguageId);

                m_monsterName.text = "[b]"+text;

                // Any "[ff0000]" NGUI color tag in the localized tower name is stripped, so the
                // name does not render in red. Names without the tag keep the assignment above.
                if(text.Contains("[ff0000]"))
                {
                    m_monsterName.text = "[b]" + text.Replace("[ff0000]", string.Empty);
                }
            }
            else
            {
                // Without a tower entry, the raw monster number is shown in place of a name.
                m_monsterName.text = "[b]" + (data.lowpower.unMonster);
            }

            m_myname1.text = "[b]" + data.lowpower.szName;
            m_myname2.text = "[b]" + data.lowround.szName;

            m_power.text = "[b]" + data.lowpower.unTypeValue;
            m_winNum.text = "[b]" + data.lowround.unTypeValue;

            // m_null is cut down to just the bold tag, so a not-fought text from an earlier Init
            // does not linger on this row.
            m_null.text = "[b]";

        }
        else
        {
            //这战没打
            m_labelParent.SetActive(false);
            // In this branch the labels under m_labelParent are hidden, and a missing tower entry
            // leaves m_monsterName with whatever text it already had.
            SanGuo.DB.Tower acTower = SanGuo.DB.DBStore.instance.getTower((int)monsterID);

            string text;

            if (acTower != null)
            {
                text = Game.GetLanguageByKey((acTower).NameLanguageId);

                m_monsterName.text = "[b]" + text;

                if (text.Contains("[ff0000]"))
                {
                    m_monsterName.text = "[b]" + text.Replace("[ff0000]", string.Empty);
                }
            }
            m_null.text = "[b]" + Game.GetLanguageByKey("TowerTitle00009");
        }
    }

    void ClickSeeResult( GameObject obj )
    {
        Game.GetAudioManager().PlayUIAudio(1001);

        GetStarProxy tp = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);

        // Button names must be exactly SeeRecord1 or SeeRecord2; any other name sends nothing.
        // dataInfo must be non-null, which holds only after an Init with real data.
        if (obj.name == "SeeRecord1")
        { 
            tp.SendAckGetStarBattleReport(dataInfo.lowpower.unLayer,
                                          dataInfo.lowpower.unMonster,
                                          dataInfo.lowpower.unID,
                                          dataInfo.lowpower.unType);
        }
        else if (obj.name == "SeeRecord2")
        { 
            tp.SendAckGetStarBattleReport(dataInfo.lowround.unLayer,
                                          dataInfo.lowround.unMonster,
                                          dataInfo.lowround.unID,
                                          dataInfo.lowround.unType);
        }

    }
}
