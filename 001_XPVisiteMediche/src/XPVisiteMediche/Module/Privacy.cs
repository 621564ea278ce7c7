/*
 * Persists one block of privacy text per record as an XPO BaseObject with no other fields or
 * logic.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using Humanizer;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions()]
    public class Privacy : BaseObject
    {
        public Privacy(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        string _TestoPrivacy;

        /// <summary>
        /// Unlimited size maps the property to a large text column, so long text is not cut to
        /// XPO's default string length.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string TestoPrivacy
        {
            get { return _TestoPrivacy; }
            set { SetPropertyValue<String>("TestoPrivacy", ref _TestoPrivacy, value); }
        }
    }
}
