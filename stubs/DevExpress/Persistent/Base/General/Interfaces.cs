// Stand-in for the application framework's general business interfaces
// (DevExpress.Persistent.Base.General: trees, scheduler events and resources, notifications).
// A stand-in: only the members the project's classes implement or call.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Persistent.Base.General
{
    public interface ITreeNode
    {
        string Name { get; }
        ITreeNode Parent { get; }
        IBindingList Children { get; }
    }

    public interface IHCategory : ITreeNode
    {
        new string Name { get; set; }
        new ITreeNode Parent { get; set; }
    }

    public interface IEvent
    {
        bool AllDay { get; set; }
        string Description { get; set; }
        DateTime EndOn { get; set; }
        int Label { get; set; }
        string Location { get; set; }
        int Status { get; set; }
        DateTime StartOn { get; set; }
        string Subject { get; set; }
        int Type { get; set; }
        string ResourceId { get; set; }
        object AppointmentId { get; }
    }

    public interface IRecurrentEvent : IEvent
    {
        string RecurrenceInfoXml { get; set; }
        IRecurrentEvent RecurrencePattern { get; set; }
    }

    public interface IReminderEvent : IEvent
    {
        TimeSpan? RemindIn { get; set; }
        string ReminderInfoXml { get; set; }
        bool IsPostponed { get; set; }
    }

    public interface ISupportNotifications
    {
        DateTime? AlarmTime { get; set; }
        string NotificationMessage { get; }
        object UniqueId { get; }
        bool IsPostponed { get; set; }
    }

    public interface IResource
    {
        object Id { get; }
        string Caption { get; set; }
        int OleColor { get; }
    }
}
