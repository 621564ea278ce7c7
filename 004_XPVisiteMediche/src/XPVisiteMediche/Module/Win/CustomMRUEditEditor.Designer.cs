#pragma warning disable 1591

using XPVisiteMedicheDLL.BusinessObjects;

namespace XPVisiteMediche.Module.Win {
    [DevExpress.ExpressApp.Editors.PropertyEditorAttribute(typeof(object), false)]
    public partial class CustomMRUEditEditor : DevExpress.ExpressApp.Win.Editors.DXPropertyEditor, DevExpress.ExpressApp.Editors.IComplexViewItem
    {
        protected override object CreateControlCore()
        {
            return new DevExpress.XtraEditors.MRUEdit();
        }
        protected override void SetupRepositoryItem(DevExpress.XtraEditors.Repository.RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            foreach( var i in (space.GetObjects(typeof(MRUEditStrings)) as DevExpress.Xpo.XPCollection)){
                (item as DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit).Items.Add(((MRUEditStrings)i).Stringa);
            }
            (item as DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit).Items.CollectionChanged += Items_CollectionChanged;
            (item as DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit).AddingMRUItem += CustomMRUEditEditor_AddingMRUItem;
        }
        private void Items_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (e.Action == System.ComponentModel.CollectionChangeAction.Remove)
            {
                var ris = space.FindObject<MRUEditStrings>(new DevExpress.Data.Filtering.BinaryOperator("Stringa", e.Element));
                if (ris != null)
                {
                    space.Delete(ris);
                }
            }
        }
        void CustomMRUEditEditor_AddingMRUItem(object sender, DevExpress.XtraEditors.Controls.AddingMRUItemEventArgs e)
        {
            if (e.AddReason == DevExpress.XtraEditors.Controls.MRUItemAddReason.AddNew && space.FindObject<MRUEditStrings>(new DevExpress.Data.Filtering.BinaryOperator("Stringa", (string)e.Item)) == null)
            {
                space.CreateObject<MRUEditStrings>().Stringa = (string)e.Item;
            }                                  
        }
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() {
            return new DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit();
        }
    }
}

#pragma warning restore 1591
