// Stand-in for the application framework's Windows Forms system module (DevExpress.ExpressApp.Win.
// SystemModule.SystemWindowsFormsModule). A stand-in: the module that brings the window caption
// and status-bar controller and the property editors that the model names into the application.
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public sealed partial class SystemWindowsFormsModule : ModuleBase
    {
        protected override IEnumerable<Type> GetDeclaredControllerTypes() { return new[] { typeof(WindowTemplateController), typeof(Editors.DetailViewEditorsController) }; }
        protected override IEnumerable<Type> GetDeclaredExportedTypes() { return Type.EmptyTypes; }
    }
}
