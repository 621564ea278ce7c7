namespace XPVisiteMediche.Module {
	using System;
	using DevExpress.Xpo;
	using DevExpress.Persistent.Base;
	using DevExpress.ExpressApp;
	using DevExpress.Data.Filtering;
	
	
	[System.ComponentModel.LicenseProviderAttribute(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	[DefaultClassOptions()]
	public partial class StampaEtichette : DevExpress.Persistent.BaseImpl.BaseObject {
		
		private int _Grammi;
		
		private string _TitoloEtichetta;
		
		private decimal _PrezzoArticolo;
		
		private string _CodiceArticoloEAN;
		
		private string _PrimaParteEAN;
		
		private string _Riga2;
		
		private string _Descrizione;
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StampaEtichette(Session session) : base(session) {
			this.InitializeComponent();
			this.OnCreated(session);
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction() {
			base.AfterConstruction();
		}
		
		public string TitoloEtichetta {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._TitoloEtichetta;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38218), ref this._TitoloEtichetta, value);
			}
		}
		
		public string Descrizione {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Descrizione;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11240), ref this._Descrizione, value);
			}
		}
		
		public string Riga2 {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Riga2;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38252), ref this._Riga2, value);
			}
		}
		
		public decimal PrezzoArticolo {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._PrezzoArticolo;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38266), ref this._PrezzoArticolo, value);
			}
		}
		
		public int Grammi {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Grammi;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38298), ref this._Grammi, value);
			}
		}
		
		public decimal PrezzoAlKG {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				if ((this.Grammi != 0)) {
					return (this.PrezzoArticolo * 1000) / ((decimal)(this.Grammi));
				}
				return new decimal(0);
			}
		}
		
		[DevExpress.Xpo.SizeAttribute(3)]
		public string PrimaParteEAN {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._PrimaParteEAN;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38314), ref this._PrimaParteEAN, value);
			}
		}
		
		[DevExpress.Xpo.SizeAttribute(4)]
		public string CodiceArticoloEAN {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._CodiceArticoloEAN;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue<string>(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38344), ref this._CodiceArticoloEAN, value);
			}
		}
		
		public string EanFinale {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return string.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(38382), this.PrimaParteEAN, this.CodiceArticoloEAN, System.Convert.ToInt32((this.PrezzoArticolo * 100)));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static StampaEtichette() {
			System.ComponentModel.LicenseManager.Validate(typeof(StampaEtichette));
		}
		
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }
	}
}
