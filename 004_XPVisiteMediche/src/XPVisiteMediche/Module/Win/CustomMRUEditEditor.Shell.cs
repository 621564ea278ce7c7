using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;

namespace XPVisiteMediche.Module.Win
{
    public partial class CustomMRUEditEditor
    {
        /// <summary>The detail view's object space, where the remembered numbers are kept.</summary>
        IObjectSpace space;

        public CustomMRUEditEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
    }
}
