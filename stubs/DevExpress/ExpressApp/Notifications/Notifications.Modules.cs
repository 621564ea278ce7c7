// Stand-in for the application framework's notifications module (DevExpress.ExpressApp.Notifications:
// NotificationsModule, INotificationsProvider, NotificationsController, NotificationsObject).
// A stand-in: the provider finds the objects of its registered classes whose alarm time has come;
// the main window's controller shows them in a notifications view, where each can be dismissed
// (no more alarm) or postponed (alarm moved on by the chosen time).
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;

namespace DevExpress.ExpressApp.Notifications
{
    public interface INotificationsProvider
    {
        IList<ITypeInfo> NotificationTypesInfo { get; }
        IList<ISupportNotifications> GetNotificationItems(IObjectSpace objectSpace, DateTime now);
    }

    /// <summary>The objects of the registered classes whose alarm time is due, earliest first.</summary>
    public class DefaultNotificationsProvider : INotificationsProvider
    {
        public IList<ITypeInfo> NotificationTypesInfo { get; } = new List<ITypeInfo>();
        public IList<ISupportNotifications> GetNotificationItems(IObjectSpace objectSpace, DateTime now)
        {
            return NotificationTypesInfo.Select(t => t.Type).Distinct().SelectMany(t => objectSpace.GetObjects(t, null).OfType<ISupportNotifications>())
                .Where(n => n.AlarmTime.HasValue && n.AlarmTime.Value <= now).OrderBy(n => n.AlarmTime).ToList();
        }
    }

    public sealed class NotificationsModule : ModuleBase
    {
        public DefaultNotificationsProvider DefaultNotificationsProvider { get; } = new DefaultNotificationsProvider();
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(NotificationsController), typeof(NotificationsDialogViewController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return new[] { typeof(NotificationsObject) }; }
    }

    /// <summary>The due notifications shown together, on their own object space.</summary>
    public class NotificationsObject
    {
        public NotificationsObject(IObjectSpace objectSpace, IList<ISupportNotifications> notifications) { ObjectSpace = objectSpace; Notifications = notifications; }
        internal IObjectSpace ObjectSpace { get; }
        [System.ComponentModel.Browsable(false)]
        public IList<ISupportNotifications> Notifications { get; }
        /// <summary>One line per notification: its alarm time and message.</summary>
        public string Messages { get { return string.Join(Environment.NewLine, Notifications.Select(n => n.AlarmTime + " " + n.NotificationMessage)); } }
    }

    /// <summary>The main window's notifications: Refresh opens the view of the due ones (a timer refreshes while the window lives).</summary>
    public class NotificationsController : WindowController
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 5 * 60 * 1000 };
        public NotificationsController()
        {
            TargetWindowType = WindowType.Main;
            ShowNotificationsAction = new SimpleAction(this, "ShowNotificationsAction", PredefinedCategory.Tools) { Caption = "Notifications" };
            ShowNotificationsAction.Execute += (s, e) => e.ShowViewParameters.CreatedView = CreateNotificationsView();
            timer.Tick += (s, e) => { var view = CreateNotificationsView(); if (view != null) Application.ShowViewStrategy.ShowView(new ShowViewParameters(view) { TargetWindow = TargetWindow.NewWindow }, null); };
        }
        public SimpleAction ShowNotificationsAction { get; }
        protected override void OnActivated() { base.OnActivated(); timer.Start(); }
        protected override void OnDeactivated() { timer.Stop(); base.OnDeactivated(); }

        /// <summary>A detail view of the due notifications, or null when none is due.</summary>
        public DetailView CreateNotificationsView()
        {
            var provider = Application.Modules.FindModule<NotificationsModule>().DefaultNotificationsProvider;
            var space = Application.CreateObjectSpace();
            var due = provider.GetNotificationItems(space, DateTime.Now);
            if (due.Count == 0) { space.Dispose(); return null; }
            return Application.CreateDetailView(space, new NotificationsObject(space, due), true);
        }
    }

    /// <summary>In the notifications view: Dismiss clears the alarms of the shown notifications; Postpone moves them on by the chosen time.</summary>
    public class NotificationsDialogViewController : ViewController<DetailView>
    {
        public NotificationsDialogViewController()
        {
            TargetObjectType = typeof(NotificationsObject);
            DismissAction = new SimpleAction(this, "Dismiss", PredefinedCategory.Edit) { Caption = "Dismiss" };
            DismissAction.Execute += (s, e) => Apply(n => { n.AlarmTime = null; n.IsPostponed = false; });
            PostponeAction = new SingleChoiceAction(this, "Postpone", PredefinedCategory.Edit) { Caption = "Snooze" };
            foreach (var p in PostponeTime.CreateDefaultPostponeTimesList()) PostponeAction.Items.Add(new ChoiceActionItem(p.Id, p.Caption, p.RemindIn));
            PostponeAction.Execute += (s, e) => Apply(n => { n.AlarmTime = DateTime.Now + (TimeSpan)e.SelectedChoiceActionItem.Data; n.IsPostponed = true; });
        }
        public SimpleAction DismissAction { get; }
        public SingleChoiceAction PostponeAction { get; }

        void Apply(Action<ISupportNotifications> change)
        {
            var notifications = (NotificationsObject)View.CurrentObject;
            foreach (var n in notifications.Notifications) change(n);
            notifications.ObjectSpace.CommitChanges();
            View.Close();
        }
    }
}
