/*
 * Lists four named actions with explicit values 1 through 4.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Office.History;
using DevExpress.Persistent.BaseImpl;
using XPVisiteMediche.Module.BusinessObjects;
using FileSystemData.MAPIMail;
using DevExpress.Persistent.Base;
using System.Windows.Forms;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// No member has the value 0, so default(RicezioneEmailAction) matches none of the named
    /// members and casts from stored integers may yield unnamed values.
    /// </summary>
    public enum RicezioneEmailAction
    {
        CustomProcessSelectedItem = 1,
        SalvaEmailInArchivioAction = 2,
        SalvaEmailInArchivioeCancellaAction = 3,
        MostraDatiMittenteAction =4
    }
}
