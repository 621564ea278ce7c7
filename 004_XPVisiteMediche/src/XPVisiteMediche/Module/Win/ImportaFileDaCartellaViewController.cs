/*
 * Sets up a list-view controller that offers the Importa File action only for objects implementing
 * IImportaFileDaCartella.
 */
using DevExpress.ExpressApp;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win
{
    public partial class ImportaFileDaCartellaViewController : ViewController
    {
        public ImportaFileDaCartellaViewController()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the container and the action
            // registered here.
            RegisterActions(components);
            TargetObjectType = typeof (IImportaFileDaCartella);
        }
    }
}
