/*
 * A stored record that holds one short message, a creation timestamp and a closed flag.
 * DefaultClassOptions lists it in the application's navigation, and it is shown with the named
 * image. Filtering and any other shared behaviour come from the base class.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{

    [DevExpress.Persistent.Base.ImageName("bakeka")]
    [DefaultClassOptions()]
    public class Bakeka : MyFilterAziendaBaseObject
    {
        private bool _MessaggioChiuso;
        private string _Messaggio;
        private DateTime _DataCreazione;

        public Bakeka(Session session)
            : base(session)
        {

        }
        /// <summary>
        /// XPO calls this only for newly created objects, not when it loads saved ones, so
        /// DataCreazione keeps the local time the record was first made.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            this.DataCreazione = DateTime.Now;


        }


        public DateTime DataCreazione
        {
            get
            {
                return _DataCreazione;
            }
            set
            {
                SetPropertyValue(nameof(DataCreazione), ref _DataCreazione, value);
            }
        }

        [Size(250)]
        public string Messaggio
        {
            get
            {
                return _Messaggio;
            }
            set
            {
                SetPropertyValue(nameof(Messaggio), ref _Messaggio, value);
            }
        }

        public bool MessaggioChiuso
        {
            get
            {
                return _MessaggioChiuso;
            }
            set
            {
                SetPropertyValue(nameof(MessaggioChiuso), ref _MessaggioChiuso, value);
            }
        }
    }
}
