/*
 * Hooks into the XAF notifications module on the main window so that Appuntamenti objects are
 * included in notifications. On activation it stores the window's NotificationsController and the
 * module's default provider in internal fields. It forces the controller active under the key
 * "Custom Setting Load" and registers the Appuntamenti type info with the provider. A separate
 * property reads a value-manager flag under that same key.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.XtraRichEdit;
using DevExpress.Persistent.Base.Reports;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Notifications;
using DevExpress.Persistent.Base.General;

namespace XPVisiteMediche.Module.Win
{
    public class VisiteMedicheNotificationsController : WindowController
    {
        internal INotificationsProvider defaultProvider;
        internal NotificationsController notificationController;

        protected override void OnActivated()
        {
            base.OnActivated();
            notificationController = Window.GetController<NotificationsController>();
            // The provider is read from the loaded NotificationsModule rather than the window, so
            // every window shares it.
            defaultProvider = (INotificationsProvider)((NotificationsModule)Application.Modules.FindModule<NotificationsModule>()).DefaultNotificationsProvider;
            // A named entry in Active, so it stays independent of other conditions that switch the
            // controller.
            notificationController.Active["Custom Setting Load"] = true;
            defaultProvider.NotificationTypesInfo.Add(
                 XafTypesInfo.Instance.FindTypeInfo(typeof(Appuntamenti))
            );
        }
        public VisiteMedicheNotificationsController()
        {
            TargetWindowType = WindowType.Main;
        }
        public bool? IsCustomNotificationInitialize
        {
            get
            {
                // The ?? turns an unset value into false, so this never yields null. This reads
                // the value manager, which OnActivated never writes.
                return DevExpress.Persistent.Base.ValueManager.GetValueManager<bool?>("Custom Setting Load").Value ?? false;
            }
        }
    }
}
