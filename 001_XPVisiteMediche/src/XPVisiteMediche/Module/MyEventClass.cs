using System;

namespace XPVisiteMediche.Module
{
    public delegate void MyRefreshListViewEventHandler(Type sender);

    /// <summary>Tells the open list views that objects of a class changed elsewhere, so that they reload.</summary>
    public static class MyEventClass
    {
        public static event MyRefreshListViewEventHandler MyRefreshListViewEvent;
        public static void EventInvokingCode(Type type) { MyRefreshListViewEvent?.Invoke(type); }
    }
}
