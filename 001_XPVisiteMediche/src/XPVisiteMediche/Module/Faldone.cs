/*
 * Defines a record that groups Documenti, Appuntamenti, GestioneNonConformita and VestiarioDPI
 * through one-to-many associations, along with a name and a search tag. Each collection is loaded
 * by GetCollection from its named association, whose other end is a reference held by the related
 * class.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using BelbenoFramework.Module;
using DevExpress.ExpressApp.Xpo;
namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
	public class Faldone : MyFilterAziendaBaseObject
    {
        public Faldone(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        string _Name;
        /// <summary>
        /// Name has no Size attribute, so XPO uses its default string column length, unlike
        /// TagRicerca which allows 200.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue<string>("Name", ref _Name, value); }
        }
        string _TagRicerca;
        [Size(200)]
        public string TagRicerca
        {
            get { return _TagRicerca; }
            set { SetPropertyValue<string>("TagRicerca", ref _TagRicerca, value); }
        }

        /// <summary>
        /// These are non-generic XPCollection properties, so items come back as object and must be
        /// cast to the related type. Each association name must match the one on the related
        /// class's reference.
        /// </summary>
        [Association("Documenti_Faldone", typeof(Documenti))]
        public XPCollection Documenti { get { return GetCollection("Documenti"); } }

        [Association("Appuntamenti_Faldone", typeof(Appuntamenti))]
        public XPCollection Appuntamenti { get { return GetCollection("Appuntamenti"); } }

        [Association("GestioneNonConformita_Faldone", typeof(GestioneNonConformita))]
        public XPCollection GestioneNonConformita { get { return GetCollection("GestioneNonConformita"); } }

        [Association("VestiarioDPI_Faldone", typeof(VestiarioDPI))]
        public XPCollection VestiarioDPI { get { return GetCollection("VestiarioDPI"); } }
    }
}
