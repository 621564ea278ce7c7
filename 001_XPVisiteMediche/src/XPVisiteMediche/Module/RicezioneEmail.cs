/*
 * Represents one received email as an XPO persistent object. It stores the sender, the received
 * date, the subject, the size, the RTF body and flags for attachments and deletion, plus hidden
 * connection settings and mailbox indexes. Attachments sit in two aggregated collections that
 * belong to the email. The parsed MailBee message is held only in memory in msg, and it is
 * disposed after every save and by Dispose, so any reading of msg has to happen before the object
 * is saved. Archiviata counts the ArchivioEmail records that share this UIDEmail, and two image
 * properties turn the attachment and archive flags into list icons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using System.Linq;
using DevExpress.ExpressApp.Model;
using MailBee.Mime;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Utils;
using System.Runtime.CompilerServices;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Office.Utils;
using Humanizer;
namespace XPVisiteMediche.Module
{
	/// <summary>
	/// The criteria compares two equal constants, so the rule always matches and keeps the Save,
	/// SaveAndClose, SaveAndNew, New and Delete actions visible for this class.
	/// </summary>
	[AppearanceAttribute("Prova", AppearanceItemType = "Action", TargetItems = "Save; SaveAndClose; SaveAndNew; New; Delete", Visibility = ViewItemVisibility.Show, Criteria = "'True' = 'True'")]
	[DefaultClassOptions]
	public class RicezioneEmail : BaseObject, IMyRefreshListViewEvent, IStampaEmail, IDisposable
	{

		private string _FromHello;
		private string _FromIpAddress;
		private int _Porta;

		private EmailLoginServer _LoginServer;
		private string _Password;
		private string _Username;
		private string _Server;
		private int _IndicePerCancellare;
		private bool _Cancellata;
		private bool _PresentiAllegati;
		private int _IndiceMail;
		private string _Body;
		private string _UIDEmail;
		private string _Dimensione;
		private string _Oggetto;
		private DateTime _DataRicezione;
		private string _Mittente;
		public RicezioneEmail(Session session) :
			base(session)
		{
			// This constructor is used when an object is loaded from a persistent storage.
			// Do not place any code here.
		}
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			// Place here your initialization code.
		}
		[Size(60)]
		[Browsable(false)]
		public string server
		{
			get
			{
				return _Server;
			}
			set
			{
				SetPropertyValue("server", ref _Server, value);
			}
		}
		[Size(60)]
		[Browsable(false)]
		public string username
		{
			get
			{
				return _Username;
			}
			set
			{
				SetPropertyValue("username", ref _Username, value);
			}
		}
		[Browsable(false)]
		[Size(40)]
		public string password
		{
			get
			{
				return _Password;
			}
			set
			{
				SetPropertyValue("password", ref _Password, value);
			}
		}
		[Browsable(false)]
		public int Porta
		{
			get
			{
				return _Porta;
			}
			set
			{
				SetPropertyValue("Porta", ref _Porta, value);
			}
		}

		public EmailLoginServer LoginServer
		{
			get
			{
				return _LoginServer;
			}
			set
			{
				SetPropertyValue("LoginServer", ref _LoginServer, value);
			}
		}
		[Size(260)]
		public string Mittente
		{
			get
			{
				return _Mittente;
			}
			set
			{
				SetPropertyValue("Mittente", ref _Mittente, value);
			}
		}
		[ModelDefault("DisplayFormat", "G")]
		public DateTime DataRicezione
		{
			get
			{
				return _DataRicezione;
			}
			set
			{
				SetPropertyValue("DataRicezione", ref _DataRicezione, value);
			}
		}
		/// <summary>
		/// Has no setter and is recomputed on every read. Humanize(false) treats the stored date as
		/// local time rather than UTC and returns a relative phrase, so a date three hours in the
		/// past gives "3 hours ago".
		/// </summary>
		public string RicevutoIl
		{
			get
			{
				return _DataRicezione.Humanize(false);

			}
		}
		/// <summary>
		/// Kept only in memory: the value is lost when the object is reloaded from the database.
		/// </summary>
		[NonPersistent]
		public string FromIpAddress
		{
			get
			{
				return _FromIpAddress;
			}
			set
			{
				SetPropertyValue("FromIpAddress", ref _FromIpAddress, value);
			}
		}

		[NonPersistent]
		public string FromHello
		{
			get
			{
				return _FromHello;
			}
			set
			{
				SetPropertyValue("FromHello", ref _FromHello, value);
			}
		}

		/// <summary>
		/// The setter writes the field directly instead of calling SetPropertyValue, so assigning a
		/// message neither raises a change notification nor marks the object as modified.
		/// </summary>
		[NonPersistent]
		[Browsable(false)]
		public MailBee.Mime.MailMessage msg
		{
			get
			{
				return _msg;
			}
			set
			{
				_msg = value;
			}
		}
		private MailMessage _msg;

		[Browsable(false)]
		public int IndicePerCancellare
		{
			get
			{
				return _IndicePerCancellare;
			}
			set
			{
				SetPropertyValue("IndicePerCancellare", ref _IndicePerCancellare, value);
			}
		}
		[Browsable(false)]
		public bool PresentiAllegati
		{
			get
			{
				return _PresentiAllegati;
			}
			set
			{
				SetPropertyValue("PresentiAllegati", ref _PresentiAllegati, value);
			}
		}
        /// <summary>
        /// The icon depends only on the stored PresentiAllegati flag, not on how many AllegatiEmail
        /// items actually exist.
        /// </summary>
        [VisibleInDetailView(false)]
        public Image AllegatoImage
		{
			get
			{
				if (_PresentiAllegati == false)
				{
					return DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetImageInfo("Icon1_8").Image;
				}
				else
				{
					ImageInfo inf = DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetImageInfo("Icon1_13");
					return inf.Image;
				}
			}
		}

		public bool Cancellata
		{
			get
			{
				return _Cancellata;
			}
			set
			{
				SetPropertyValue("Cancellata", ref _Cancellata, value);
			}
		}
		[Size(800)]
		public string Oggetto
		{
			get
			{
				return _Oggetto;
			}
			set
			{
				SetPropertyValue("Oggetto", ref _Oggetto, value);
			}
		}
		[Size(40)]
		public string Dimensione
		{
			get
			{
				return _Dimensione;
			}
			set
			{
				SetPropertyValue("Dimensione", ref _Dimensione, value);
			}
		}
		/// <summary>
		/// Size -1 maps to an unlimited-length column, so long RTF bodies are not truncated.
		/// </summary>
		[Size(-1)]
		[EditorAlias("RTF")]
		public string Body
		{
			get
			{
				return _Body;
			}
			set
			{
				SetPropertyValue("Body", ref _Body, value);
			}
		}
		/// <summary>
		/// Aggregated makes the attachments part of the email, so they are edited together with it
		/// and deleted with it.
		/// </summary>
		[Association("AllegatiEmail_RicezioneEmail", typeof(AllegatiEmail))]
		[Aggregated]

		public XPCollection<AllegatiEmail> AllegatiEmail
		{
			get {
				return GetCollection<AllegatiEmail>("AllegatiEmail");
			}
		}
		[Association("AllegatiEmailInglobato_RicezioneEmail", typeof(AllegatiEmailInglobato))]
		[Aggregated]

		public XPCollection<AllegatiEmailInglobato> AllegatiEmailInglobato
		{
			get {
				return GetCollection<AllegatiEmailInglobato>("AllegatiEmailInglobato");
			}
		}
		/// <summary>
		/// Inside the brackets, ^ refers to this email, so the alias counts the ArchivioEmail rows
		/// whose UIDEmail equals this one.
		/// </summary>
		[PersistentAlias("[<ArchivioEmail>][^.UIDEmail=UIDEmail].Count()")]
		[Browsable(false)]
		public bool Archiviata
		{
			get
			{
				// For example, two matching archive rows give a count of 2, so the email reports
				// as archived; a count of 0 gives false.
				if ((int)EvaluateAlias("Archiviata") > 0) { return true; }
				return false;
			}
		}
        [VisibleInDetailView(false)]
        public Image EmailArchiviata
		{
			get
			{
				if (this.Archiviata == false)
				{
					return DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetImageInfo("Icon1_8").Image;
				}
				else
				{
					ImageInfo inf = DevExpress.ExpressApp.Utils.ImageLoader.Instance.GetImageInfo("Icon2_8");
					return inf.Image;
				}
			}
		}
		[Size(80)]
		[Browsable(false)]
		public string UIDEmail
		{
			get
			{
				return _UIDEmail;
			}
			set
			{
				SetPropertyValue("UIDEmail", ref _UIDEmail, value);
			}
		}
		[Browsable(false)]
		public int IndiceMail
		{
			get
			{
				return _IndiceMail;
			}
			set
			{
				SetPropertyValue("IndiceMail", ref _IndiceMail, value);
			}
		}
		protected override void OnSaved()
		{
			base.OnSaved();
			// Runs after the object has been committed, which releases the in-memory message once
			// its data is stored.
			if (_msg != null)
			{
				_msg.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// disposing is true only when called from Dispose(). Setting the field to null makes a
		/// second call do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_msg != null)
				{
					_msg.Dispose();
					_msg = null;
				}
			}
		}

	}
}
