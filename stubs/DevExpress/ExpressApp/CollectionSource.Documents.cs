// Stand-in for CollectionSourceBase.Add of the application framework (DevExpress.ExpressApp).
// A stand-in: an object added to a nested list joins its master's collection; added to a list that
// is read from its object space, it is taken into that object space.
namespace DevExpress.ExpressApp
{
    public abstract partial class CollectionSourceBase
    {
        public void Add(object obj)
        {
            var collection = (this as PropertyCollectionSource)?.Collection;
            if (collection != null) collection.Add(obj);
            else ((Xpo.XPObjectSpace)ObjectSpace).Session.Save(obj);
        }
    }
}
