/*
 * Base class for proxies that take server replies. On register it subscribes one Observer, which
 * calls HandleMSG on this proxy, to every command id listed by ListMSGInterests. On removal it
 * unsubscribes those ids. Both steps call ListMSGInterests again, so an id added to the list while
 * registered is never subscribed.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

/// 消息proxy
public class NetProxy : Proxy, INetProxy
{
    public new const string NAME = "NetProxy";

    /// 收到一条聊天消息 (body: the text); the free id between the tip notifications 0x110005 and 0x110007.
    public const int RECIEVE_CHAT_MESSAGE = 1114118; // heard by no code in the project

    public NetProxy() : base("NetProxy")
    {
    }

    /// <summary>
    /// OnRegister and OnRemove both lock this, so a registration and a removal on the same proxy
    /// cannot interleave.
    /// </summary>
    protected readonly object mSyncRoot = new object();

    public NetProxy(string netProxyName)
        : base(netProxyName)
    {
    }

    /// 实现基类IProxy的Initialize()
    public override void OnRegister()
    {
        base.OnRegister();

        lock (mSyncRoot)
        {            
            IList<int> interests = ListMSGInterests();
            if(interests.Count > 0)
            {
                IObserver observer = new Observer("HandleMSG", this);
                for (int i = 0; i < interests.Count; i++)
				{
                    Game.GetNetManager().RegisterObserver(interests[i], observer);
				}
            }

        }

    }

    /// 实现基类IProxy的Finalize()
    public override void OnRemove()
    {
        base.OnRemove();
        
        lock (mSyncRoot)
        {
            IList<int> interests = ListMSGInterests();
            for (int i = 0; i < interests.Count; i++)
            {
                Game.GetNetManager().RemoveObserver(interests[i], this );
            }
        }
    }

	///关注的消息类型
    public virtual IList<int> ListMSGInterests() { return new List<int>(); }

    ///返回消息
	public virtual void HandleMSG(INotification notification)
	{ 
	}

}
