/*
 * Opens the formation window. It stores the type and index passed in, finds the
 * NEWEmbattleWndComponent on the window root, and asks it to load the hero formation from
 * HeroProxy data for the main, legion checkpoint and legion boss types. It listens for two
 * notifications that reactivate the root; the second also reloads the formation, at index 0, with
 * the stored type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Utilities;

//阵型
public class EmbattleSceneWnd : BaseWnd
{
    public class OpenEmbattleData
    {
        public EmbattleProxy.EmbattleType embattleType;
        public int index;
    }
    public static string NAME = "EmbattleSceneWnd";

    private OpenEmbattleData openEmbattleData;
    public NEWEmbattleWndComponent mEmbattleSceneWndCom;

    /// <summary>
    /// Only these two IDs reach HandleNotification through ListNotificationInterests.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        48910,
        45334
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        if (notification.ID == 48910)
        {
            HeroTrialProxy heroTrialProxy = Facade.RetrieveProxy(HeroTrialProxy.NAME) as HeroTrialProxy;
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
            }
        }

        if (notification.ID == 45334)
        {
            // The component is cached only in OnOpen, so a notification arriving before that does
            // nothing here.
            if (WndRootGameobject != null && mEmbattleSceneWndCom != null)
            {
                WndRootGameobject.SetActive(true);

                HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                EmbattleProxy embattleProxy = Facade.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;
                // Reloads with index 0, not with the index given at open.
                mEmbattleSceneWndCom.GainHeroEmbattle(heroProxy.heroBaseInfo, 0, openEmbattleData.embattleType);
            }
        }
        
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        // Defaults to a fresh OpenEmbattleData, so a null transData still yields the default enum
        // value and index 0. Any other object type makes the cast throw.
        openEmbattleData = new OpenEmbattleData();
        if(transData != null)
        {
            openEmbattleData = (OpenEmbattleData)transData;
        }
        mEmbattleSceneWndCom = WndRootGameobject.GetComponent<NEWEmbattleWndComponent>();

        EmbattleProxy embattleProxy = Facade.RetrieveProxy(EmbattleProxy.NAME) as EmbattleProxy;
        HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        // Without HeroProxy the window root is hidden and no formation loads.
        if (heroProxy != null)
        {
            WndRootGameobject.SetActive(true);

            // Other embattle types show the root but load no formation.
            if (openEmbattleData.embattleType == EmbattleProxy.EmbattleType.kMainFormId)
            {            
                mEmbattleSceneWndCom.GainHeroEmbattle(heroProxy.heroBaseInfo, openEmbattleData.index, openEmbattleData.embattleType);
            }

            if (openEmbattleData.embattleType == EmbattleProxy.EmbattleType.LegionCheckpoint)
            {
                mEmbattleSceneWndCom.GainHeroEmbattle(heroProxy.heroBaseInfo, openEmbattleData.index, openEmbattleData.embattleType);
            }

            if (openEmbattleData.embattleType == EmbattleProxy.EmbattleType.LegionCheckpointBOSS)
            {
                mEmbattleSceneWndCom.GainHeroEmbattle(heroProxy.heroBaseInfo, openEmbattleData.index, openEmbattleData.embattleType);
            }
                
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }

        AddEventListener();
    }

    private void AddEventListener()
    {
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void OnCloseEmbattle(GameObject go)
    {
        // Closes this window through the UI manager by its NAME.
        Game.GetUIManager().CloseWnd(NAME, false);
    }
}
