/*
 * Window that opens the guild flag editor. On open it reads an optional comma-separated string of
 * four numbers and passes them to the editor component, and a null or empty string shows all
 * zeros. It lists no notification interests and ignores any notification it receives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildFlagEditWnd : BaseWnd
{
    public GuildFlagCreateComponent guildCreateComp;
    private List<int> mListNotification = new List<int>();


    public static string NAME = "GuildFlagEditWnd";
    public GuildFlagEditWnd()
    : base(NAME)
    {
    }

    public override IList<int> ListNotificationInterests()
    {

        return mListNotification;
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {

    }

    protected override void OnOpen(System.Object transData)
    {
        base.OnOpen(transData);
        guildCreateComp = WndRootGameobject.GetComponent<GuildFlagCreateComponent>();
        // transData has to be a string or null; any other type throws on this cast.
        String paraStr = (String)transData;
        if (!String.IsNullOrEmpty(paraStr))
        {
            List<int> paraList = new List<int>();
            CommonFunc.StringSplitListValue<int>(paraStr, paraList, ',');
            // A string with any other number of values shows nothing at all.
            if (paraList.Count == 4)
            {
                guildCreateComp.Show(paraList[0], paraList[1], paraList[2], paraList[3]);
            }
        }
        else
        {
            guildCreateComp.Show(0, 0, 0, 0);
        }
    }
    protected override void OnClose()
    {

        base.OnClose();
    }
}
