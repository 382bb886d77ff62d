// Stand-in for the CALNEREN notification framework (a renamed PureMVC): its interfaces, with integer notification ids.
using System;
using System.Collections.Generic;

namespace CALNEREN.Interfaces
{
    public interface INotification
    {
        int ID { get; }
        object Body { get; set; }
        string Type { get; set; }
    }

    public interface INotifier
    {
        void SendNotification(int id);
        void SendNotification(int id, object body);
        void SendNotification(int id, object body, string type);
    }

    public interface IObserver
    {
        object NotifyContext { get; }
        void NotifyObserver(INotification notification);
        bool CompareNotifyContext(object obj);
    }

    public interface ICommand
    {
        void Execute(INotification notification);
    }

    public interface IProxy
    {
        string ProxyName { get; }
        object Data { get; set; }
        void OnRegister();
        void OnRemove();
    }

    public interface IMediator
    {
        string MediatorName { get; }
        object ViewComponent { get; set; }
        IList<int> ListNotificationInterests();
        void HandleNotification(INotification notification);
        void OnRegister();
        void OnRemove();
    }

    public interface IModel
    {
        void RegisterProxy(IProxy proxy);
        IProxy RetrieveProxy(string proxyName);
        IProxy RemoveProxy(string proxyName);
        bool HasProxy(string proxyName);
        void ClearProxys();
    }

    public interface IView
    {
        void RegisterObserver(int id, IObserver observer);
        void RemoveObserver(int id, object notifyContext);
        void NotifyObservers(INotification notification);
        void RegisterMediator(IMediator mediator);
        IMediator RetrieveMediator(string mediatorName);
        IMediator RemoveMediator(string mediatorName);
        bool HasMediator(string mediatorName);
    }

    public interface IController
    {
        void RegisterCommand(int id, Type commandType);
        void ExecuteCommand(INotification notification);
        void RemoveCommand(int id);
        bool HasCommand(int id);
    }

    public interface IFacade : INotifier
    {
        void RegisterProxy(IProxy proxy);
        IProxy RetrieveProxy(string proxyName);
        IProxy RemoveProxy(string proxyName);
        bool HasProxy(string proxyName);
        void ClearProxys();
        void RegisterCommand(int id, Type commandType);
        void RemoveCommand(int id);
        bool HasCommand(int id);
        void RegisterMediator(IMediator mediator);
        IMediator RetrieveMediator(string mediatorName);
        IMediator RemoveMediator(string mediatorName);
        bool HasMediator(string mediatorName);
        void NotifyObservers(INotification notification);
    }
}
