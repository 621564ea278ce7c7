namespace XPVisiteMediche.Module {
	using DevExpress.Data.Filtering;
	using DevExpress.Xpo;
	using DevExpress.ExpressApp.Model;
	using DevExpress.ExpressApp;
	using DevExpress.Persistent.Base;
	
	
	[System.ComponentModel.LicenseProviderAttribute(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	[System.ComponentModel.DefaultPropertyAttribute("Nome")]
	[DefaultClassOptions()]
	[ImageName("reparto")]
	public class Reparto : MyFilterGruppoAziendeBaseObject {
		
		private decimal _Ferie;
		
		private decimal _CostoStraordinario;
		
		private bool _CalcoloProduttivitaSuTotReparti;
		
		private decimal _ProduttivitaTeorica;
		
		private decimal _Margine;
		
		private decimal _CostoOrario;
		
		private decimal _IVAPercentuale;
		
		private string _Nome;
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Reparto(Session session) : 
				base(session) {
			this.InitializeComponent();
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction() {
            base.AfterConstruction();
		}
		
		[DevExpress.Xpo.SizeAttribute(60)]
		public string Nome {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Nome;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(10632), ref this._Nome, value);
			}
		}
		
		public decimal IVAPercentuale {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._IVAPercentuale;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38060), ref this._IVAPercentuale, value);
			}
		}
		
		public decimal CostoOrario {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._CostoOrario;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6474), ref this._CostoOrario, value);
			}
		}
		
		public decimal CostoStraordinario {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._CostoStraordinario;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6500), ref this._CostoStraordinario, value);
			}
		}
		
		[DevExpress.ExpressApp.Model.ModelDefaultAttribute("DisplayFormat", "n7")]
		[DevExpress.ExpressApp.Model.ModelDefaultAttribute("EditMask", "n7")]
		public decimal Ferie {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Ferie;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(6540), ref this._Ferie, value);
			}
		}
		
		public decimal Margine {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Margine;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38092), ref this._Margine, value);
			}
		}
		
		public decimal ProduttivitaTeorica {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._ProduttivitaTeorica;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38110), ref this._ProduttivitaTeorica, value);
			}
		}
		
		public bool CalcoloProduttivitaSuTotReparti {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._CalcoloProduttivitaSuTotReparti;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<bool>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38152), ref this._CalcoloProduttivitaSuTotReparti, value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Reparto() {
			System.ComponentModel.LicenseManager.Validate(typeof(Reparto));
		}
		
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }
	}
}
