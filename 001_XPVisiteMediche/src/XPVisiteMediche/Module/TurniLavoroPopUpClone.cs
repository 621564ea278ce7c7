/*
 * Defines a non-persistent XPO object that only carries a day number and is created through a
 * static factory on a given session. Its static constructor runs a license check before the type
 * is first used.
 */
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
	[LicenseProvider(typeof(ModuleLicenseProvider))]
	[DefaultClassOptions]
	[NonPersistent]
	[ImageName("tipoorario")]
	public class TurniLavoroPopUpClone : BaseObject
	{
		public TurniLavoroPopUpClone(Session session)
			: base(session)
		{
		}

		public override void AfterConstruction()
		{
			base.AfterConstruction();

		}


		static TurniLavoroPopUpClone()
		{
			LicenseManager.Validate(typeof(TurniLavoroPopUpClone));
		}


		int _NumeroGiorno;


		public static TurniLavoroPopUpClone GetInstance(Session session)
		{
			return new TurniLavoroPopUpClone(session);
		}

		public int NumeroGiorno
		{
			get { return _NumeroGiorno; }
			set
			{
				// SetPropertyValue stores the new day number and raises the change notification
				// for this property.
				SetPropertyValue("NumeroGiorno", ref _NumeroGiorno, value);
				

			}
		}



	}
}
