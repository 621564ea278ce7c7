/*
 * Records an audit of the organizational model, stamped at creation with the current time and a
 * number from the "Audit" counter. Check lists hang off it through a one-to-many association, and
 * the critical points those lists refer to are exposed as a many-to-many alias over the same link
 * objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Validation;
namespace XPVisiteMediche.Module
{
    [DefaultProperty("MyDefaultProperty")]
    [DefaultClassOptions]
    [ImageName("audit")]
    public class AuditModelloOrganizzativo : MyFilterAziendaBaseObject, INotAllowDeleteOnNonAggregateCollections
    {
        private int _RiferimentoAudit;
        private DateTime _DataAudit;
        public AuditModelloOrganizzativo(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs only for newly created objects, so loaded audits keep their stored date and number.
        /// Fields are set directly, which skips change notification.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            _DataAudit = DateTime.Now;

            // In a nested unit of work the number is requested through the object layer of the
            // session returned by CALHelperClass.CALRitornaParentSession.
            if (!(Session is NestedUnitOfWork))
            {
                _RiferimentoAudit = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue((Session).ObjectLayer, "Audit");
            }
            else
            {
                _RiferimentoAudit = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue((CALHelperClass.CALRitornaParentSession(Session)).ObjectLayer, "Audit");
            }
        }
        [ToolTip("Data audit")]
        [XafDisplayName("Audit")]
        public string MyDefaultProperty
        {
            // Read-only text rebuilt on each read. For reference 42 it gives the date followed by
            // " - 42".
            get { return string.Format("{0} - {1}", _DataAudit, _RiferimentoAudit); }
        }

        public DateTime DataAudit
        {
            get { return _DataAudit; }
            set { SetPropertyValue("DataAudit", ref _DataAudit, value); }
        }
        public int RiferimentoAudit
        {
            get { return _RiferimentoAudit; }
            set { SetPropertyValue("RiferimentoAudit", ref _RiferimentoAudit, value); }
        }
        /// <summary>
        /// Unnamed association whose other end is ListaControlliPCritici.AuditModelloOrganizzativo.
        /// </summary>
        [Association]
        public IList<ListaControlliPCritici> ListaControlliPCritici
        {
            get
            {
                return GetList<ListaControlliPCritici>("ListaControlliPCritici");
            }
        }
        /// <summary>
        /// Lists the PuntiCriticiDettaglioAzienda of each linked check list. Adding or removing
        /// here goes through those ListaControlliPCritici objects.
        /// </summary>
        [ManyToManyAlias("ListaControlliPCritici", "PuntiCriticiDettaglioAzienda")]
        public IList<PuntiCriticiDettaglioAzienda> SceltaPuntiCritici
        {
            get
            {
                return GetList<PuntiCriticiDettaglioAzienda>("SceltaPuntiCritici");
            }
        }
    }
}
