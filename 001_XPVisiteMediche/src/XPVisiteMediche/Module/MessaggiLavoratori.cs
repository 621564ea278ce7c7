/*
 * Records that one Messaggi was sent to one Lavoratore and whether that worker has read it. Each
 * instance joins the two through XPO associations, and the Appearance rules keep both references
 * read-only in the UI. DataLettura starts at DateTime.MinValue, which MessaggioLetto treats as
 * unread, and any later date marks the message as read.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [ImageName("mail_open")]
    
    public class MessaggiLavoratori : MyFilterAziendaBaseObject, INotAllowDeleteOnNonAggregateCollections
    {
        public MessaggiLavoratori(Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // MinValue is the unread marker that MessaggioLetto checks, so setting it back to
            // MinValue makes the link unread again.
            DataLettura = DateTime.MinValue;
        }
        private Lavoratore _Lavoratore;
        [Appearance("LavoratoreDisable1", Enabled = false)]
        [Association]
        public Lavoratore Lavoratore
        {
            get
            {
                return _Lavoratore;
            }
            set
            {
                SetPropertyValue(nameof(Lavoratore), ref _Lavoratore, value);
            }
        }

        private Messaggi _Messaggio;
        [Appearance("AulaCorsiDisable1", Enabled = false)]
        [Association]
        public Messaggi Messaggio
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

        private DateTime _DataLettura;

		
        public DateTime DataLettura
        {
            get { return _DataLettura; }
            set { SetPropertyValue(nameof(DataLettura), ref _DataLettura, value); }
		}
        public bool MessaggioLetto
        {
            get { 
                // This is worked out on each read and not stored, and it is true only when a real
                // reading date has been set.
                if(DataLettura>DateTime.MinValue)
                {
                    return true;
                } else
                {
                    return false;
                }
            }
        }
    }
}
