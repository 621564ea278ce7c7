/*
 * Defines two non-persistent XPO objects that hold values only for display and entry in views.
 * PasswordInput pairs a masked password of at most 20 characters with a read-only message.
 * MessageBoxTextMessage carries only a read-only message of unlimited length.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [DevExpress.Xpo.NonPersistent]
    public partial class PasswordInput : XPBaseObject
    {
        /// <summary>
        /// Adds nothing beyond the base initialisation.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        
        /// <summary>
        /// Size caps the editor at 20 characters, and PasswordPropertyText masks the typed text.
        /// </summary>
        [Size(20)]
        [PasswordPropertyText(true)]
        public string Password
        {
            get { return _Password; }
            // SetPropertyValue raises change notification so bound editors refresh.
            set { SetPropertyValue<string>("Password", ref _Password, value); }
        }
        /// <summary>
        /// A single-space caption leaves the label visually blank. With only a getter, the message
        /// stays read-only.
        /// </summary>
        [ModelDefault("Caption", " ")]
        [Size(200)]
        public string Message
        {
            get
            {
                return _Message;
            }
        }
    }
    [DevExpress.Xpo.NonPersistent]
    public partial class MessageBoxTextMessage : XPBaseObject
    {

        /// <summary>
        /// An empty caption hides the label. Size(-1) is XPO's unlimited length.
        /// </summary>
        [ModelDefault("Caption", "")]
        [Size(-1)]
        public string Message
        {
            get
            {
                return _Message;
            }
        }

    }
}
