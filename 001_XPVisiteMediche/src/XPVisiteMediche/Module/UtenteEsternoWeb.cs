/*
 * Saves the registration data of an external web user: company and contact details, tax codes,
 * course and privacy flags, two web captions, a session counter with its start time, and an owned
 * list of collaborators. Checks run on save: the email must be present and match the pattern, and
 * AccettazionePrivacy must be true, or the save fails with the Italian message. SessioneWeb also
 * drives the interface through the Appearance rule. DefaultProperty makes NomeAzienda the caption
 * shown for a record, and the class implements IUtenteEsternoWebFilter.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace XPVisiteMediche.Module {
    [DefaultClassOptions()]
    [DefaultProperty("NomeAzienda")]
    [Appearance("ProvaWeb", AppearanceItemType = "Action", TargetItems = "SaveAndNew; New; Cancel; OpenObject", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, Criteria = "SessioneWeb>0")]
    [RuleCriteria("AccettaPrivacy", DefaultContexts.Save, "AccettazionePrivacy==true", CustomMessageTemplate = "Obbligatoria accettazione della privacy", SkipNullOrEmptyValues = false)]

    public class UtenteEsternoWeb : BaseObject, IUtenteEsternoWebFilter {
        
        public UtenteEsternoWeb(Session session) : base(session) { } 

        public override void AfterConstruction() {
            base.AfterConstruction();
        } 
        /// <summary>
        /// Holds 0 until it is set, and the class Appearance rule compares it with 0.
        /// </summary>
        private int _SessioneWeb;
        public int SessioneWeb {
            get { return _SessioneWeb; }
            set { SetPropertyValue("SessioneWeb", ref _SessioneWeb, value); }
        }

        private string _NomeUtente;
        [ToolTip("Immetti nome azienda")]
        public string NomeUtente {
            get { return _NomeUtente; }
            set { SetPropertyValue("NomeUtente", ref _NomeUtente, value); }
        }

        private string _Password;
        /// <summary>
        /// Size(6) sets the database column to six characters.
        /// </summary>
        [Size(6)]
        public string Password {
            get { return _Password; }
            set { SetPropertyValue("Password", ref _Password, value); }
        }

        private string _NomeAzienda;
        public string NomeAzienda {
            get { return _NomeAzienda; }
            set { SetPropertyValue("NomeAzienda", ref _NomeAzienda, value); }
        }

        private string _IndirizzoEmail;
        [Size(150)]
        [RuleRequiredField("RuleRequiredField2 for IndirizzoEmail", DefaultContexts.Save)]
        [RuleRegularExpression("", DefaultContexts.Save, @"(?i)^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", "Indirizzo email non corretto")]
        public string IndirizzoEmail {
            get { return _IndirizzoEmail; }
            set { SetPropertyValue("IndirizzoEmail", ref _IndirizzoEmail, value); }
        }

        private string _TelefonoCellulare;
        [Size(20)]
        public string TelefonoCellulare {
            get { return _TelefonoCellulare; }
            set { SetPropertyValue("TelefonoCellulare", ref _TelefonoCellulare, value); }
        }

        private string _TelefonoFisso;
        [Size(20)]
        public string TelefonoFisso {
            get { return _TelefonoFisso; }
            set { SetPropertyValue("TelefonoFisso", ref _TelefonoFisso, value); }
        }

        private string _TeleFax;
        [Size(20)]
        public string TeleFax {
            get { return _TeleFax; }
            set { SetPropertyValue("TeleFax", ref _TeleFax, value); }
        }

        private string _Indirizzo;
        public string Indirizzo {
            get { return _Indirizzo; }
            set { SetPropertyValue("Indirizzo", ref _Indirizzo, value); }
        }

        private string _Citta;
        public string Citta {
            get { return _Citta; }
            set { SetPropertyValue("Citta", ref _Citta, value); }
        }

        private string _CAP;
        /// <summary>
        /// Six characters is the column width stored for the postal code.
        /// </summary>
        [Size(6)]
        public string CAP {
            get { return _CAP; }
            set { SetPropertyValue("CAP", ref _CAP, value); }
        }    
        
        private string _Localita;
        public string Localita {
            get { return _Localita; }
            set { SetPropertyValue("Localita", ref _Localita, value); }
        }

        private string _PartitaIva;
        [Size(11)]
        public string PartitaIva {
            get { return _PartitaIva; }
            set { SetPropertyValue("PartitaIva", ref _PartitaIva, value); }
        }

        private string _CodiceFiscale;
        [Size(35)]
        public string CodiceFiscale {
            get { return _CodiceFiscale; }
            set { SetPropertyValue("CodiceFiscale", ref _CodiceFiscale, value); }
        }
        
        private bool _ConfermaIscrizioneCorso;
        public bool ConfermaIscrizioneCorso {
            get { return _ConfermaIscrizioneCorso; }
            set { SetPropertyValue("ConfermaIscrizioneCorso", ref _ConfermaIscrizioneCorso, value); }
        }

        private bool _AccettazionePrivacy;
        public bool AccettazionePrivacy {
            get { return _AccettazionePrivacy; }
            set { SetPropertyValue("AccettazionePrivacy", ref _AccettazionePrivacy, value); }
        }
        
        private string _WebCaption1;
        /// <summary>
        /// Not shown as a list column, but still shown in detail views. Size(250) makes the column
        /// wider than the XPO default of 100.
        /// </summary>
        [VisibleInListView(false)]
        [Size(250)]
        public string WebCaption1 {
            get { return _WebCaption1; }
            set { SetPropertyValue("WebCaption1", ref _WebCaption1, value); }
        }

        private string _WebCaption2;
        [VisibleInListView(false)]
        [Size(250)]
        public string WebCaption2 {
            get { return _WebCaption2; }
            set { SetPropertyValue("WebCaption2", ref _WebCaption2, value); }
        }

        /// <summary>
        /// If never set, it holds DateTime.MinValue, because DateTime is a non-nullable struct.
        /// </summary>
        private DateTime _DataInizioSessione;
        public DateTime DataInizioSessione {
            get { return _DataInizioSessione; }
            set { SetPropertyValue("DataInizioSessione", ref _DataInizioSessione, value); }
        }

		/// <summary>
		/// The two sides are linked through the named association. Aggregated makes the
		/// CollaboratoriAzienda entries owned by this user, so XPO deletes them together with it.
		/// </summary>
		[Association("UtenteWeb_Collaboratori", typeof(CollaboratoriAzienda))]
        [Aggregated]
		public XPCollection Collaboratori {
			get {
                // GetCollection loads the associated records lazily and keeps both ends of the
                // link in step.
                return GetCollection("Collaboratori");
			}
		}
	}
}
