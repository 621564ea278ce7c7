using DevExpress.ExpressApp;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>Select-all rows of a list view; the scheduler's agenda switches it off (key "CanSelectAll").</summary>
    public class SelezionaTutteLeRigheViewController : ViewController<ListView>
    {
    }
}
