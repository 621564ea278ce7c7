/*
 * Names two actions with the explicit values 1 and 2.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.FileAttachments;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// Because numbering starts at 1, this enum's default value 0 matches neither member.
    /// </summary>
    public enum TipoAction
    {
        InoltraEmail = 1,
        RispondiEmail = 2
    }
}
