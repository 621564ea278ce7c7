// Stand-in for the vendor's application framework persistent base class BaseObject (Guid key "Oid"),
// built on the XPO stand-in. Written from the program's use; not the vendor's code.
using System;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public abstract class BaseObject : XPCustomObject
    {
        Guid oid;
        protected BaseObject(Session session) : base(session) { }
        protected BaseObject() : this(null) { }

        [Key(false), Persistent("Oid")]
        public Guid Oid
        {
            get { return oid; }
            set { SetPropertyValue("Oid", ref oid, value); }
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            oid = Guid.NewGuid();
        }
    }
}
