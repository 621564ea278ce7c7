// Stand-in for members of the application framework's view controllers and collection sources
// (DevExpress.ExpressApp: ViewController.OnViewChanging, PropertyCollectionSource). A stand-in
// written from the program's calls.
using System;

namespace DevExpress.ExpressApp
{
    public partial class ViewController
    {
        /// <summary>Called when the frame takes another view, before the view's controls are made.</summary>
        protected virtual void OnViewChanging(View view) { }

        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            Frame.ViewChanged += (s, e) => { if (e.View != null) OnViewChanging(e.View); };
        }
    }

    /// <summary>The collection source of a nested list: the objects of a master object's collection.</summary>
    public partial class PropertyCollectionSource : CollectionSource
    {
        public PropertyCollectionSource(IObjectSpace objectSpace, Type objectType, object masterObject) : base(objectSpace, objectType) { MasterObject = masterObject; }
        public object MasterObject { get; }
    }
}
