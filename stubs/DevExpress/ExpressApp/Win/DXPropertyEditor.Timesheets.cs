// Stand-in for the Windows property editor base of the application framework
// (DevExpress.ExpressApp.Win.Editors.DXPropertyEditor) and the scheduler's status editor
// (DevExpress.XtraScheduler.UI.AppointmentStatusEdit), and the text repository item
// (DevExpress.XtraEditors.Repository.RepositoryItemTextEdit). A stand-in: only what the program uses.
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Win.Editors
{
    public abstract partial class DXPropertyEditor : WinPropertyEditor
    {
        protected DXPropertyEditor(DetailView view, IModelPropertyEditor model) : base(view, model) { }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>A status picker over the statuses of its storage.</summary>
    public class AppointmentStatusEdit : System.Windows.Forms.ComboBox
    {
        public SchedulerStorage Storage { get; set; } = new SchedulerStorage();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit { }
}
