/*
 * Window mediator for the skill tree. It registers for three notification ids and, while the
 * window root exists, redraws the whole tree from SkillTreeProxy on any of them. OnOpen caches
 * SkillTreeWndComponent from the root and draws the tree at once if the proxy has already received
 * its data. SetWillEquipSkillInfo is the entry point EqSkillDragMove calls after a drop, and it
 * passes its arguments straight to the component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class SkillTreeWnd : BaseWnd
{
    public static string NAME = "SkillTreeWnd";

    private SkillTreeProxy proxy;

    public SkillTreeWndComponent skillTreeWndComp;

    private List<int> mListNotification = new List<int>()
    {
        48130,
        ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL,
        ProtoID.GS_ACK_UPDATE_ROLE_SKILL
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        // Notifications that arrive before the window root exists are dropped.
        if(WndRootGameobject != null ){
            proxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
            // 48130, the reset and the learn replies redraw the whole tree from the proxy's current data.
            if(notification.ID == 48130 || notification.ID == ProtoID.GS_ACK_REQ_RESET_ROLE_SKILL || notification.ID == ProtoID.GS_ACK_UPDATE_ROLE_SKILL){
                skillTreeWndComp.ShowSkillTree(proxy);

            }
       }

    }

    protected override void OnOpen( object transData ){
        base.OnOpen( transData );
        skillTreeWndComp = WndRootGameobject.GetComponent<SkillTreeWndComponent>();
        proxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
        if(proxy !=null && proxy.isRecvData ){
            skillTreeWndComp.ShowSkillTree(proxy);
        }
        AddEventListener();

    }
    protected override void OnClose(){
        base.OnClose();
    }

    /// <summary>
    /// 设置技能位置
    /// </summary>
    /// <param name="dragPos">拖动技能的位置</param>
    /// <param name="dropPos">落下技能的位置</param>
    public void SetWillEquipSkillInfo(int dragPos,int dropPos,int type){
        // Calls made before OnOpen has cached the component do nothing.
        if(skillTreeWndComp != null ){
            skillTreeWndComp.SetWillEquipSkillInfo(dragPos,dropPos, type );
        }
    }


    private void AddEventListener(){
    }




}
