/*
 * Holds two date values, DataDa and DataA, on an XPO object that is marked NonPersistent, so it is
 * not stored as a database table. AfterConstruction sets both dates to DateTime.MinValue, and each
 * setter goes through SetPropertyValue so that changes are tracked and notified. GetInstance only
 * wraps the constructor.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions, NonPersistent]
    public class AppuntamentiPopupScegliDate : BaseObject
    {
        public AppuntamentiPopupScegliDate(Session session)
            : base(session)
        {
        }

        public static AppuntamentiPopupScegliDate GetInstance(Session session)
        {
    	 	return new AppuntamentiPopupScegliDate(session);
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Every new instance starts from the same known value for both dates, rather than
            // depending on the field default.
            DataDa = DateTime.MinValue;
            DataA = DateTime.MinValue;
        }

        private DateTime _DataDa;
        public DateTime DataDa
        {
            get
            {
                return _DataDa;
            }
            set
            {
                // The string passed here must match the property name exactly, or change
                // notifications will carry the wrong name.
                SetPropertyValue<DateTime>("DataDa", ref _DataDa, value);
            }
        }

        private DateTime _DataA;
        public DateTime DataA
        {
            get
            {
                return _DataA;
            }
            set
            {
                SetPropertyValue<DateTime>("DataA", ref _DataA, value);
            }
        }
    }
}
