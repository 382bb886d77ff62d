using System.Collections.Generic;
using CALNEREN.Interfaces;

/// <summary>A proxy that listens to server messages by id (NetProxy).</summary>
public interface INetProxy
{
    IList<int> ListMSGInterests();
    void HandleMSG(INotification notification);
}
