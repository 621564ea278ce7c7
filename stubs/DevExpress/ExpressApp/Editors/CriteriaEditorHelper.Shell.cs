// Stand-in for the application framework's criteria-editor helper (DevExpress.ExpressApp.Editors.
// CriteriaEditorHelper). A stand-in written from the program's calls: a saved criterion text of a
// class becomes its criteria operator (no text, no criterion).
using System;
using DevExpress.Data.Filtering;

namespace DevExpress.ExpressApp.Editors
{
    public static class CriteriaEditorHelper
    {
        public static CriteriaOperator GetCriteriaOperator(string criteriaText, Type objectType, IObjectSpace objectSpace)
        {
            return string.IsNullOrEmpty(criteriaText) ? null : CriteriaOperator.Parse(criteriaText);
        }
    }
}
