// Stand-in for the application framework's persistent category tree node (DevExpress.Persistent.BaseImpl.HCategory).
// A stand-in: a named node with a parent and its children.
using System.ComponentModel;
using DevExpress.Persistent.Base.General;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public class HCategory : BaseObject, IHCategory
    {
        string name;
        HCategory parent;
        public HCategory(Session session) : base(session) { }

        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }

        [Association("HCategoryParent-HCategoryChild")]
        public HCategory Parent { get { return parent; } set { SetPropertyValue("Parent", ref parent, value); } }

        [Association("HCategoryParent-HCategoryChild"), Aggregated]
        public XPCollection<HCategory> Children { get { return GetCollection<HCategory>("Children"); } }

        ITreeNode ITreeNode.Parent { get { return Parent; } }
        ITreeNode IHCategory.Parent { get { return Parent; } set { Parent = value as HCategory; } }
        IBindingList ITreeNode.Children { get { return Children; } }
        public override string ToString() { return Name; }
    }
}
