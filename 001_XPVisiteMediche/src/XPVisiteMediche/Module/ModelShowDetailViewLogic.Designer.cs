namespace XPVisiteMediche.Module {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using XPVisiteMediche.Module;
    
    
    [System.ComponentModel.LicenseProviderAttribute(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
    [DomainLogicAttribute(typeof(IModelShowDetailView))]
    public static class ModelShowDetailViewLogic {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Get_ShowDetailView(IModelShowDetailView showDetailView) {
            IModelDefaultShowDetailView defaultModelShowDetailView = ((IModelNode)(showDetailView)).Parent as IModelDefaultShowDetailView;
            bool result;
            if ((defaultModelShowDetailView == null)) {
                result = true;
            }
            else {
                result = defaultModelShowDetailView.DefaultShowDetailViewFromListView;
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModelShowDetailViewLogic() {
            System.ComponentModel.LicenseManager.Validate(typeof(ModelShowDetailViewLogic));
        }
    }
}
