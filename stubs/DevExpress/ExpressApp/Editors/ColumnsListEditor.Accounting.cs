// Stand-in for the application framework's column list editors (DevExpress.ExpressApp.Editors:
// ColumnsListEditor, ColumnWrapper). A stand-in: a list editor whose columns can be read, added and
// removed; each column keeps its sorting and grouping options.
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Editors
{
    public abstract class ColumnWrapper
    {
        public abstract string PropertyName { get; }
        public virtual bool AllowSortingChange { get; set; } = true;
        public virtual ColumnSortOrder SortOrder { get; set; }
        public virtual int SortIndex { get; set; } = -1;
        public virtual bool AllowGroupingChange { get; set; } = true;
        public virtual int GroupIndex { get; set; } = -1;
    }

    public abstract class ColumnsListEditor : ListEditor
    {
        protected ColumnsListEditor(IModelListView model) : base(model) { }
        public abstract IList<ColumnWrapper> Columns { get; }
        public abstract ColumnWrapper AddColumn(IModelColumn columnInfo);
        public abstract void RemoveColumn(ColumnWrapper column);
    }
}
