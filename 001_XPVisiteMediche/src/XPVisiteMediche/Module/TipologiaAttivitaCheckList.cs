/*
 * Defines a persisted lookup entry holding only an activity description. DefaultProperty makes
 * DescrizioneAttivita the caption shown wherever this object is referenced or picked from a list.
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
using System.ComponentModel;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions()]
    [DefaultProperty("DescrizioneAttivita")]
    public class TipologiaAttivitaCheckList : BaseObject
    {
        public TipologiaAttivitaCheckList(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        string _DescrizioneAttivita;

        /// <summary>
        /// Without a Size attribute, XPO's default string column length applies to this
        /// description.
        /// </summary>
        public string DescrizioneAttivita
        {
            get { return _DescrizioneAttivita; }
            set { SetPropertyValue<String>("DescrizioneAttivita", ref _DescrizioneAttivita, value); }
        }
    }
}
