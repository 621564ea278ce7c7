// Stand-in for the view-variants module's controller that lets the user keep own variants of a
// list view (DevExpress.ExpressApp.ViewVariantsModule.UserViewVariantsController). A stand-in
// written from the program's calls: the program only switches it off, so it holds no variants.
namespace DevExpress.ExpressApp.ViewVariantsModule
{
    public class UserViewVariantsController : ViewController<ListView> { }
}
