/*
 * Holds one periodic check of a machine or piece of equipment: the check date, a note of up to 200
 * characters and the equipment it belongs to. It carries no logic of its own beyond the property
 * setters.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using System.Drawing;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    public class ControlliPeriodiciAttrezzature : MyFilterAziendaBaseObject
    {
        private MacchineAttrezzature _MacchineAttrezzature;
        private string _Note;
        private DateTime _DataControllo;
        public ControlliPeriodiciAttrezzature(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Sets no defaults, so DataControllo starts at DateTime's default value until it is
        /// assigned.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public DateTime DataControllo
        {
            get { return _DataControllo; }
            set { SetPropertyValue("DataControllo", ref _DataControllo, value); }
        }
        [Size(200)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue<string>("Note", ref _Note, value); }
        }
        /// <summary>
        /// The equipment side must declare the same association name "ControlliAttrezzature" for
        /// XPO to pair the two ends.
        /// </summary>
        [Association("ControlliAttrezzature")]
        public MacchineAttrezzature MacchineAttrezzature
        {
            get { return _MacchineAttrezzature; }
            set { SetPropertyValue<MacchineAttrezzature>("MacchineAttrezzature", ref _MacchineAttrezzature, value); }
        }
    }
}
