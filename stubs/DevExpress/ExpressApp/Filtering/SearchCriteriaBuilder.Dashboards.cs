// Stand-in for the application framework's full-text search criteria (DevExpress.ExpressApp.Filtering.
// SearchCriteriaBuilder). A stand-in written from the program's calls: the search properties are the
// class's text members (stored ones only, unless non-persistent members are included), and the criteria
// ask that any of them contain the search text.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Filtering
{
    public class SearchCriteriaBuilder
    {
        readonly ITypeInfo typeInfo;
        readonly List<string> properties = new List<string>();
        public SearchCriteriaBuilder(ITypeInfo typeInfo) { this.typeInfo = typeInfo; }
        public bool IncludeNonPersistentMembers { get; set; } = true;
        public string SearchText { get; set; }

        public void FillSearchProperties()
        {
            properties.Clear();
            properties.AddRange(typeInfo.Members.Where(m => m.MemberType == typeof(string)
                && (IncludeNonPersistentMembers || !m.IsReadOnly && m.FindAttribute<NonPersistentAttribute>() == null && m.FindAttribute<PersistentAliasAttribute>() == null))
                .Select(m => m.Name));
        }

        /// <summary>Contains([property], text) for each search property, joined with Or; null without text or properties.</summary>
        public CriteriaOperator BuildCriteria()
        {
            if (string.IsNullOrEmpty(SearchText) || properties.Count == 0) return null;
            return new GroupOperator(GroupOperatorType.Or, properties.Select(p => (CriteriaOperator)new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(p), new OperandValue(SearchText))));
        }
    }
}
