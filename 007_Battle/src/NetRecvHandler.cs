/*
 * Splits a received byte buffer into a parsed header and a copied body, then sends it to the
 * observers registered under the header's command ID. One lazily created instance holds a map from
 * command ID to observer lists. Registration, removal and the lookup during dispatch all take the
 * same lock. Observers are then called on a copy of the list, outside that lock.
 */
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NetRecvHandler
{
    /// <summary>
    /// Declared volatile so the unlocked null check in Instance sees an instance another thread has
    /// published.
    /// </summary>
    protected static volatile NetRecvHandler mInstance;

    protected IDictionary<int, IList<IObserver>> mObserverMap;

    protected readonly object mSyncRoot = new object();

    protected NetRecvHandler() 
    {
	    mObserverMap = new Dictionary<int, IList<IObserver>>();
    } 

    protected static readonly object mStaticSyncRoot = new object();

    public static NetRecvHandler Instance
    {
	    get 
	    {
	        if (mInstance == null) 
	        {
		        lock (mStaticSyncRoot) 
		        {
			        if (mInstance == null) 
			        {
				        mInstance = new NetRecvHandler();
			        }
		        }
	        }
	
	        return mInstance;
	    }
    }

    public void Handle( byte[] recvbuf, int size )
    {
        try
        {
        // Buffers under 24 bytes are dropped before any header parsing.
        if( size < 24 )
        {
            Debug.LogWarning("Handle buf length is illegal!");
            return ;
        }

        MSGHead head = MSGHeadInfo.Parse(recvbuf);
        Debug.Log(string.Format("Recv MsgID = 0x{0:x}  ErrorID = 0x{1:x}", head.uMsgCmd, head.uMsgErrno));
        // The body length is the total size from the header minus the header length; a message
        // holding only a header gives 0, so buf stays null.
        int bufSize = (int)(head.uMsgSize - MSGHeadInfo.HeadLen);
        byte[] bufData = null;
        if( bufSize > 0 )
        {
             bufData = new byte[bufSize];
             Buffer.BlockCopy(recvbuf, (int)MSGHeadInfo.HeadLen, bufData, 0, bufSize);
        }

        NetEventData evData = new NetEventData();
        evData.head = head;
        evData.buf = bufData;
        evData.len = bufSize;

        // Only observers registered under this exact command ID receive the message.
        NotifyObservers(new Notification((int)head.uMsgCmd, evData));
        }
        catch (Exception e)
        {
            // Errors from parsing, copying or any observer are logged here and not rethrown.
            Debug.LogError("Exception: " + e.ToString());
        }
    }

    #region INotifier members

    public virtual void RegisterObserver(int id, IObserver observer)
    {
	    lock (mSyncRoot) 
	    {
	        // The first registration for an ID creates its list; adding the same observer twice
	        // gives two calls.
	        if (!mObserverMap.ContainsKey(id)) 
	        {
		        mObserverMap[id] = new List<IObserver>();
	        }

	        mObserverMap[id].Add(observer);
	    }
    }

    public virtual void NotifyObservers(INotification notification)
    {
        IList<IObserver> observersRef = null;
	
	    lock(mSyncRoot) 
	    {
	        if (mObserverMap.ContainsKey(notification.ID)) 
	        {
            	        IList<IObserver> observers = mObserverMap[notification.ID];
		        // Observers can register or remove during dispatch without changing this loop.
		        observersRef = new List<IObserver>(observers);
	        }
	    }

        if (observersRef != null) 
        {
	        for (int index = 0; index < observersRef.Count; index++) 
	        {
		        IObserver observer = observersRef[index];
		        observer.NotifyObserver(notification);
	        }
        }
    }

    public virtual void RemoveObserver(int id, object notifyContext)
    {
        lock (mSyncRoot) 
	    {
	        if (mObserverMap.ContainsKey(id)) 
	        {
		        IList<IObserver> observers = mObserverMap[id];
		        for (int i=0; i<observers.Count; i++) 
		        {
			        // Each call removes only the first observer whose context matches.
			        if (observers[i].CompareNotifyContext(notifyContext))
			        {
				        observers.RemoveAt(i);
				        break;
			        }
		        }

		        // Empty lists are removed, so the map holds only IDs that have observers.
		        if (observers.Count == 0)
		        {
			        mObserverMap.Remove(id);
		        }
	        }
	    }
    }
    #endregion
}
