// Stand-in for the application framework's full-text search criteria (DevExpress.ExpressApp.Filtering.
// SearchCriteriaBuilder). A stand-in written from the program's calls: the search properties are the
// class's text members (stored ones and persistent aliases, which the store can query, unless non-persistent members are included), and the criteria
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
                && (IncludeNonPersistentMembers || m.FindAttribute<PersistentAliasAttribute>() != null || !m.IsReadOnly && m.FindAttribute<NonPersistentAttribute>() == null))
                .Select(m => m.Name));
        }

        /// <summary>Contains([property], text) for each search property, joined with Or (with no properties, nothing matches); null without text.</summary>
        public CriteriaOperator BuildCriteria()
        {
            if (string.IsNullOrEmpty(SearchText)) return null;
            return new GroupOperator(GroupOperatorType.Or, properties.Select(p => (CriteriaOperator)new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty(p), new OperandValue(SearchText))));
        }
    }
}
