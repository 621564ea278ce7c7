/*
 * Abstract XPO base class that adds a persisted `Name` string. Each subclass must pass its
 * `Session` through this constructor.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
    public abstract class NamedBaseObject : BaseObject
    {
        private string name;

        public NamedBaseObject(Session session)
            : base(session)
        {
        }

        public string Name
        {
            get { return name; }
            set { SetPropertyValue<string>("Name", ref name, value); }
        }
    }
}
