namespace XPVisiteMediche.Module.Win.Utility
{
    /// <summary>The hint panel's texts: the marker of views that keep their panel, and the caption (view, company).</summary>
    public static class DescriptorsOLD
    {
        public static class ActionsStates { public const string TestMoveFalse = "TestMoveFalse"; }
        public static class Captions { public const string Applicativo = "{0} - {1}"; }
    }
}
