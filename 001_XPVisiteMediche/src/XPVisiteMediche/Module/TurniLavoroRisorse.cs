/*
 * Defines a persisted work-shift resource tied to a department, exposing what a scheduler resource
 * needs: an identifier taken from the object's Oid, a caption and a color in OLE form. Caption
 * must be unique and Reparto must be set before saving. Shifts link to resources through a
 * many-to-many association.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base.General;
using XPVisiteMediche.Module;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;

namespace XPVisiteMediche.Module
{
	[LicenseProvider(typeof(ModuleLicenseProvider))]
	[DefaultClassOptions]
	[DefaultProperty("Caption")]
	[ImageName("tipoorario")]
	public class TurniLavoroRisorse : MyFilterAziendaBaseObject, IResource
	{
		static TurniLavoroRisorse()
		{
			LicenseManager.Validate(typeof(TurniLavoroRisorse));
		}
		Lavoratore _AsssegnatoALavoratore;
		Reparto _Reparto;
		/// <summary>
		/// Holds an ARGB integer mapped to the "Color" column. No property in this class writes it.
		/// </summary>
		[Persistent("Color")]
		private int _Color;
		private string _Caption;

		public TurniLavoroRisorse(Session session)
			: base(session)
		{
		}
		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

		/// <summary>
		/// Size(8) limits the column to 8 characters. Uniqueness is checked only when saving.
		/// </summary>
		[RuleUniqueValue("", DefaultContexts.Save)]
		[Size(8)]
		public string Caption
		{
			get { return _Caption; }
			set { SetPropertyValue<string>("Caption", ref _Caption, value); }
		}

		[Browsable(false)]
		public object Id { get { return Oid; } }

		[Browsable(false)]
		public int OleColor { get { return ColorTranslator.ToOle(Color.FromArgb(_Color)); } }

        [RuleRequiredField("", DefaultContexts.Save)]
		public Reparto Reparto
		{
			get { return _Reparto; }
			set
			{
				SetPropertyValue<Reparto>("Reparto", ref _Reparto, value);
			}

		}

		public Lavoratore AsssegnatoALavoratore
		{
			get { return _AsssegnatoALavoratore; }
			set
			{
				SetPropertyValue<Lavoratore>("AsssegnatoALavoratore", ref _AsssegnatoALavoratore, value);
			}
		}

		/// <summary>
		/// The association name also names the intermediate link table, so renaming it changes the
		/// table used.
		/// </summary>
		[Association("Activity3-Risorse", UseAssociationNameAsIntermediateTableName = true)  , Browsable(false)]
		public XPCollection<TurniLavoro> TurniLavoro
		{
			get { return GetCollection<TurniLavoro>("TurniLavoro"); }
		}






	}
}
