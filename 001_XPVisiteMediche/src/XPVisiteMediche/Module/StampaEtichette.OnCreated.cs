using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
    public partial class StampaEtichette
    {
        /// <summary>Nothing more to do once the object is made in its session.</summary>
        partial void OnCreated(Session session);
    }
}
