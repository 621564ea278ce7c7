/*
 * Defines a persistent message stored through XPO, with a text of up to 300 characters, creation
 * and validity dates, a sender and its recipients. New instances get both dates set to the current
 * time during construction. Recipients are held as MessaggiLavoratori link objects, and the
 * Messaggio list shows the same recipients directly as Lavoratore objects through the many-to-many
 * alias. MyDefaultProperty builds the caption for a record from the creation date and the end of
 * the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.ComponentModel;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [ImageName("messaggilav")]
    
    [DefaultProperty("MyDefaultProperty")]
    public class Messaggi : MyFilterAziendaBaseObject
    {
        public Messaggi(Session session) : base(session) 
        { 
        } 
        public override void AfterConstruction()
        {
            // XPO runs AfterConstruction only for newly created objects, not for ones loaded from
            // the database, so saved dates are not overwritten on load.
            base.AfterConstruction();
            DataCreazione = DateTime.Now;
            // DateTime.Now is read twice here, so the two dates can differ by a few ticks.
            DataValidita = DateTime.Now;
        }

        private string _TestoMessaggio;
        private DateTime _DataValidita;
        [Browsable(false)]
        public string MyDefaultProperty
        {
            get
            {
                if (TestoMessaggio != null)
                {
                    // This keeps the last 20 characters, not the first. A 25-character text starts
                    // at index 5, while for a 10-character text Math.Max clamps the index to 0 and
                    // the whole text is used.
                    return string.Format("{0} - {1}", DataCreazione.Date, TestoMessaggio.Substring(Math.Max(0, TestoMessaggio.Length - 20)));
                }
                else
                {
                    // A null text still gives a caption, made of the date followed by a dash.
                    return string.Format("{0} -", DataCreazione.Date);
                }
            }
        }

        private DateTime _DataCreazione;
        public DateTime DataCreazione
        {
            get
            {
                return _DataCreazione;
            }
            set
            {
                SetPropertyValue("DataCreazione", ref _DataCreazione, value);
            }
        }

        private Lavoratore _Mittente;
        public Lavoratore Mittente
        {
            get
            {
                return _Mittente;
            }
            set
            {
                SetPropertyValue<Lavoratore>("Mittente", ref _Mittente, value);
            }
        }


        #region Association List
        public DateTime DataValidita
        {
            get
            {
                return _DataValidita;
            }
            set
            {
                SetPropertyValue("DataValidita", ref _DataValidita, value);
            }
        }

        /// <summary>
        /// Size(300) sets the length of the stored text column.
        /// </summary>
        [Size(300)]
        public string TestoMessaggio
        {
            get
            {
                return _TestoMessaggio;
            }
            set
            {
                SetPropertyValue<string>("TestoMessaggio", ref _TestoMessaggio, value);
            }
        }


        /// <summary>
        /// The unnamed Association pairs this collection with the Messaggio reference on
        /// MessaggiLavoratori.
        /// </summary>
        [Association]
        public IList<MessaggiLavoratori> MessaggiLavoratori
        {
            get
            {
                return GetList<MessaggiLavoratori>("MessaggiLavoratori");
            }
        }


        /// <summary>
        /// Each entry is the Lavoratore of one link object in MessaggiLavoratori, so the list is
        /// read through the links and not stored on its own.
        /// </summary>
        [ManyToManyAlias("MessaggiLavoratori", "Lavoratore")]

        public IList<Lavoratore> Messaggio
        {
            get
            {
                return GetList<Lavoratore>("Messaggio");
            }
        }

        #endregion
    }
}
