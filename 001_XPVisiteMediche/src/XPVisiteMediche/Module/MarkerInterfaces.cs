namespace XPVisiteMediche.Module
{
    // Marks for the classes that the module's controllers single out by interface.
    /// <summary>Documents and appointments whose access is filtered by their owners.</summary>
    public interface IGestioneAccesso { }
    /// <summary>Classes whose lists can apply a saved FilteringCriterion.</summary>
    public interface IFilteringCriterion { }
    /// <summary>Classes whose list views are refreshed on request.</summary>
    public interface IMyRefreshListViewEvent { }
    /// <summary>Classes that may not be deleted from nested lists of non-aggregated collections.</summary>
    public interface INotAllowDeleteOnNonAggregateCollections { }
    /// <summary>Scheduler events shown in the three-type scheduler view.</summary>
    public interface ISchedulerVista3Tipi { }
    /// <summary>Classes whose attached file can be opened.</summary>
    public interface IApriFile { }
    /// <summary>Classes that can receive scanned pages.</summary>
    public interface IConfiguraScanner { }
    /// <summary>Classes whose HTML text is edited with the print configuration editor.</summary>
    public interface IConfigHTMLEditorStampaViewController { }
}
