/*
 * Non-persistent object that holds a single text value, LeggiLicenza, in memory only and never
 * writes it to the database.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
namespace XPVisiteMediche.Module
{
    [DevExpress.Xpo.NonPersistent]
    public class Licenza : BaseObject
    {
        String _LeggiLicenza;


        public Licenza(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }
        [Size(100), NonPersistent]
        public String LeggiLicenza
        {
            get { return _LeggiLicenza; }
            // SetPropertyValue stores the value and raises the change notification, so a bound
            // editor shows the update. Size caps the value at 100 characters.
            set { SetPropertyValue("LeggiLicenza", ref _LeggiLicenza , value);
            
            
            
            }
        }

    }
}
