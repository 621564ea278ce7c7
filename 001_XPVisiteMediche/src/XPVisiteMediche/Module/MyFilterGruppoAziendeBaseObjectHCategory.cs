/*
 * Provides an abstract hierarchical-category base that stamps each new object with its creator,
 * creation time and company group. Alias properties then expose these values. Both the creator and
 * the group are loaded inside the object's own session.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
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
    [NonPersistent]
    public abstract partial class MyFilterGruppoAziendeBaseObjectHCategory : DevExpress.Persistent.BaseImpl.HCategory
    {
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // AfterConstruction runs only for newly created objects, so records loaded from
            // storage keep their stored creator, time and group. The creator is the Lavoratore
            // whose key equals the current security user id.
            _CreatedBy = Session.GetObjectByKey<Lavoratore>(DevExpress.ExpressApp.SecuritySystem.CurrentUserId);
            createdOn = DateTime.Now;

            // The group comes from the global GruppoAzienda value at creation time.
            _CodiceGruppo = Session.GetObjectByKey<GruppoAziende>(MyGlobalValues.GruppoAzienda.Value);
        }


        [Browsable(false)]
        [PersistentAlias("createdOn")]
        public DateTime CreatedOn { get { return createdOn; } }
        [PersistentAlias("_CreatedBy")]
        [Browsable(false)]
        public Lavoratore CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            // An internal setter lets only code in this assembly reassign the creator.
            internal set
            {
                _CreatedBy = value;
            }
        }
        [PersistentAlias("_CodiceGruppo")]
        public GruppoAziende CodiceGruppo
        {
            get
            {
                return _CodiceGruppo;
            }
            // The group stays publicly settable, so it can be changed after the construction-time
            // default.
            set
            {
                _CodiceGruppo = value;
            }
        }

    }
}
