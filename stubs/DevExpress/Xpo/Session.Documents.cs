// Stand-in for Session.IsTransparentMode of the object store (DevExpress.Xpo). A stand-in: the
// mode is kept as set; the in-memory store reads the same way in either mode.
namespace DevExpress.Xpo
{
    public partial class Session
    {
        public bool IsTransparentMode { get; set; }
    }
}
