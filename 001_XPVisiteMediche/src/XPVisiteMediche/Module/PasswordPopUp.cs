/*
 * Holds a password typed in a pop-up together with the document it is meant to open, and nothing
 * is stored because the class is non-persistent.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace XPVisiteMediche.Module
{
    [NonPersistent]
    public class PasswordPopUp : DevExpress.Persistent.BaseImpl.BaseObject // Created just for pop-up password input
    {
        [Browsable(false)]
        public Documenti AccessoDocumento;

        string _Password;
        /// <summary>
        /// This limits the value to 20 characters and asks editors to mask the typed text.
        /// </summary>
        [SizeAttribute(20), PasswordPropertyText(true)]
        public string Password
        {
            get { return _Password; }
            set { SetPropertyValue("Password", ref _Password, value); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PasswordPopUp(Session session) : base(session) { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }
    }
}
