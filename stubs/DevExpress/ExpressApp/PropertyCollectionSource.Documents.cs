// Stand-in for members of the application framework's nested-list collection source
// (DevExpress.ExpressApp.PropertyCollectionSource: MasterObjectType, MasterObjectChanged). A
// stand-in written from the program's calls: the master object is given when the source is made.
using System;

namespace DevExpress.ExpressApp
{
    public partial class PropertyCollectionSource
    {
        public Type MasterObjectType { get { return MasterObject?.GetType(); } }
        /// <summary>Raised when the source gets another master object; here the master is fixed for the source's life.</summary>
        public event EventHandler MasterObjectChanged;
    }
}
