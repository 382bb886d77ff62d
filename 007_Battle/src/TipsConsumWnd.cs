/*
 * Window class registered under NAME that, when opened, finds TipsConsumWndComponent on its root
 * object and passes it the open data as a TipsConsumData, if any was given.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SanGuo.DB;

/// <summary>
///       Tips消耗
/// </summary>
public class TipsConsumWnd : BaseWnd
{
    public TipsConsumWndComponent tipsWndComponent;
    public static string NAME = "TipsConsumWnd";

    public TipsConsumWnd()
        : base(NAME)
    {
    }

    protected override void OnOpen(System.Object transData)
    {
        base.OnOpen(transData);
        tipsWndComponent = WndRootGameobject.GetComponent<TipsConsumWndComponent>();
        if (transData != null)
        {
            // Any non-null open data must be a TipsConsumData, or the cast throws
            // InvalidCastException.
            TipsConsumData data = (TipsConsumData)transData;
            tipsWndComponent.Init(data);
        }
    }

    public class TipsConsumData
    {
        public string test;
        public bool isShowConsum;
        public String name;
        /// <summary>
        /// Starts empty, so a caller that adds nothing passes an empty list rather than null.
        /// </summary>
        public List<SanGuo.DB.IDCount> consum=new List<IDCount>();
		public bool two = true;
    }
    
}
