namespace XPVisiteMediche.Module {
	using DevExpress.Data.Filtering;
	using DevExpress.Persistent.Base;
	using DevExpress.Persistent.Validation;
	using DevExpress.Xpo;
	using DevExpress.ExpressApp;
	
	
	[System.ComponentModel.LicenseProviderAttribute(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	[DefaultClassOptions()]
	[RuleCombinationOfPropertiesIsUnique("Riferimento", DefaultContexts.Save, "Riferimento")]
	public class LavoriInterni : Appuntamenti {
		
		private int _Riferimento;
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LavoriInterni(Session session) : 
				base(session) {
			this.InitializeComponent();
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AfterConstruction() {
			this.OggettoCollegato1 = 3;
			base.AfterConstruction();
			if (!(this.Session is NestedUnitOfWork)) {
				this._Riferimento = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue(this.Session.ObjectLayer, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(37822));
			}
			else {
				this._Riferimento = FileSystemData.BusinessObjects.XpoServerId.GetNextUniqueValue(CALHelperClass.CALRitornaParentSession(this.Session).ObjectLayer, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(37822));
			}
		}
		
		[DevExpress.Xpo.IndexedAttribute]
		public int Riferimento {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this._Riferimento;
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				base.SetPropertyValue(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11668), ref this._Riferimento, value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static LavoriInterni() {
			System.ComponentModel.LicenseManager.Validate(typeof(LavoriInterni));
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ON8sZRSzaE85A();
        }
	}
}
