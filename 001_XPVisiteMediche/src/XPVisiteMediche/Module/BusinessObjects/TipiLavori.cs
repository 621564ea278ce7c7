/*
 * A stored category that can be arranged into a tree, where each node points to one parent and
 * lists its children through a self-referencing one-to-many association. The tree interfaces are
 * implemented explicitly, so tree-aware editors see the same Children collection and Parent
 * reference as ordinary code. A computed IsValid flag, checked by a validation rule when saving,
 * refuses a parent chain that leads back to the node itself.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Updating;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Data;
using System.ComponentModel;

namespace XPVisiteMediche.Module.BusinessObjects
{
    public class TipiLavori : MyFilterGruppoAziendeBaseObject, IHCategory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipiLavori(Session session) : base(session) { }
        /// <summary>
        /// This is the collection end of the association that Parent closes; the two must share the
        /// association name for XPO to pair them.
        /// </summary>
        [Association("MyHCategoryParent-HCategoryChild")]
        public XPCollection<TipiLavori> Children
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetCollection<TipiLavori>(nameof(Children)); }
        }
        private TipiLavori parent;
        [Association("MyHCategoryParent-HCategoryChild")]
        [Persistent]
        public TipiLavori Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return parent; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Parent is assigned directly and then announced through OnChanged, not through
                // SetPropertyValue.
                parent = value;
                OnChanged(nameof(Parent));
            }
        }
        private string name;
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                name = value;
                OnChanged(nameof(Name));
            }
        }
        /// <summary>
        /// Tree editors receive the same XPCollection, exposed as an IBindingList.
        /// </summary>
        System.ComponentModel.IBindingList DevExpress.Persistent.Base.General.ITreeNode.Children
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Children; }
        }
        ITreeNode IHCategory.Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Parent; }
            // The as cast turns any node that is not a TipiLavori into null, so such an assignment
            // leaves this node without a parent.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { Parent = value as TipiLavori; }
        }
        ITreeNode ITreeNode.Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Parent; }
        }

        /// <summary>
        /// IsValid is computed each time it is read: it is never stored and is hidden from the UI.
        /// The rule checks it on save and reports against the Parent field. Saving fails when it
        /// returns false.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        [RuleFromBoolProperty("HCategoryCircularReferences1", DefaultContexts.Save,
            "Riferimento circolare. Per risolvere il problema modificare il campo padre.", UsedProperties = nameof(Parent))]
        public bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Walks up the ancestors one step at a time. With A.Parent = B and B.Parent = A,
                // checking A visits B and then A, which equals this and so returns false. A chain
                // that reaches a root with a null Parent returns true.
                for (TipiLavori i = Parent; i != null; i = i.Parent)
                {
                    if (i == this)
                        return false;
                }
                return true;
            }
        }
    }
}
