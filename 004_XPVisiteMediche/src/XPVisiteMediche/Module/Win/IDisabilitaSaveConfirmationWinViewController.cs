namespace XPVisiteMediche.Module.Win
{
    /// <summary>Marks the classes whose detail views drop unsaved changes on closing without asking.</summary>
    public interface IDisabilitaSaveConfirmationWinViewController { }
}
