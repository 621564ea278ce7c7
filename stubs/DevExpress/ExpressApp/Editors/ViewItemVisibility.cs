// Stand-in for the application framework's view-item visibility values (DevExpress.ExpressApp.Editors).
// A stand-in.
namespace DevExpress.ExpressApp.Editors
{
    public enum ViewItemVisibility { Show, Hide, ShowEmptySpace }
}
