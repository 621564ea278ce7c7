/*
 * Abstract persistent base for objects that own a list of Documenti records. Its three
 * constructors only pass the session, company and user identifiers on to
 * MyFilterAziendaBaseObject.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;

namespace XPVisiteMediche.Module
{
    public abstract class DocumentiIntermedio : MyFilterAziendaBaseObject
    {
        public DocumentiIntermedio(Session session,Guid currentUserOID,Guid codiceAzienda)
            : base(session,currentUserOID,codiceAzienda)
        {
           
        }
        public DocumentiIntermedio(Session session,Guid codiceAzienda)
            : base(session,codiceAzienda)
        {
           
        }
        public DocumentiIntermedio(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Aggregated makes the linked Documenti part of this owner, so they are deleted with it.
        /// The string passed to GetCollection must match the property name.
        /// </summary>
        [DevExpress.Xpo.Aggregated, Association("DomainObjectBase-Files")]
        public XPCollection<Documenti> Documenti
        {
            get
            {
                return GetCollection<Documenti>("Documenti");
            }
        }
    }   
}
