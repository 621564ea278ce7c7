// Stand-in for the application framework's window-template contract (DevExpress.ExpressApp.Templates.
// IWindowTemplate). A stand-in written from the program's calls: a template whose caption can be set.
namespace DevExpress.ExpressApp.Templates
{
    public interface IWindowTemplate : IFrameTemplate
    {
        void SetCaption(string caption);
    }
}
