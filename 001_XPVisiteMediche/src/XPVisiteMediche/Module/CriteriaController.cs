namespace XPVisiteMediche.Module
{
    /// <summary>Keys under which the module's controllers put their criteria on list views.</summary>
    public static class CriteriaController
    {
        /// <summary>The criterion that limits a list to the records the current user may see.</summary>
        public const string OwnerCriteriaName = "OwnerCriteria";
    }
}
