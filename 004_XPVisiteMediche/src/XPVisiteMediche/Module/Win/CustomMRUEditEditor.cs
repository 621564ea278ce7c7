/*
 * Keeps the object space given at setup so the editor can fill its MRU list from stored
 * MRUEditStrings records and add or delete records as list items change.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraDataLayout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel.DataAnnotations;
using XPVisiteMedicheDLL.BusinessObjects;
using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module.Win
{
    //CUSTOM CONROLS 
    public partial class CustomMRUEditEditor : DXPropertyEditor,IComplexViewItem
    {
        public void Setup(IObjectSpace objectSpace, XafApplication application)
        {
            // Every MRUEditStrings lookup, creation and deletion in this editor goes through this
            // object space.
            space = objectSpace;
        }
    }
}
