namespace XPVisiteMediche.Module {
	using DevExpress.Data.Filtering;
	using DevExpress.Persistent.Base;
	using DevExpress.Xpo;
	using DevExpress.ExpressApp;
	
	
	[System.ComponentModel.LicenseProviderAttribute(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	[DefaultClassOptions()]
	[ImageName("medical_bag")]
	public class PrescrizioniMediche : MyFilterGruppoAziendeBaseObject {
		
		private string _DescrizionePrescrizione;
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PrescrizioniMediche(Session session) : 
				base(session) {
			this.InitializeComponent();
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction() {
            base.AfterConstruction();
		}
		
		public string DescrizionePrescrizione {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._DescrizionePrescrizione;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(37832), ref this._DescrizionePrescrizione, value);
			}
		}
		
		[DevExpress.Xpo.AssociationAttribute("Prescrizione-VisiteMediche", typeof(VisitaMedica))]
		public XPCollection VisiteMediche {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return ((XPCollection)(base.GetCollection(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(35700))));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static PrescrizioniMediche() {
			System.ComponentModel.LicenseManager.Validate(typeof(PrescrizioniMediche));
		}
		
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }
	}
}
