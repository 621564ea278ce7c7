/*
 * Holds a password typed into a form without writing it to the database, because NonPersistent
 * stops XPO from mapping the class to a table.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;

namespace XPVisiteMediche.Module {
    [NonPersistent]
    public class ProtezioneFinestraPassword : BaseObject {

        public ProtezioneFinestraPassword(Session session) : base(session) { }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        private string _Password;
        /// <summary>
        /// PasswordPropertyText masks the typed characters in editors, and Size(20) caps the length
        /// the property accepts.
        /// </summary>
        [PasswordPropertyText(true)]
        [Size(20)]
        public string Password {
            get { return _Password; }
            set { SetPropertyValue("Password", ref _Password, value); }
        }
    }
}
