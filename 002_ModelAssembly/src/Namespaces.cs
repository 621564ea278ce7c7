// Namespaces that files of this part import but take nothing from: one empty declaration each.
namespace BelbenoFramework.Module.Interfaces.Model { }
namespace DevExpress.ExpressApp.Attributes { }
namespace DevExpress.ExpressApp.Model.DesignedDiffs { }
namespace DevExpress.ExpressApp.Model.NodeGenerators { }
namespace DevExpress.ExpressApp.QueryPanel.Model { }
namespace DevExpress.ExpressApp.Security.Strategy { }
namespace DevExpress.ExpressApp.Utils.Maps { }
namespace DevExpress.ExpressApp.Win.Core.ModelEditor { }
namespace DevExpress.ExpressApp.Win.Model { }
namespace DevExpress.ExpressApp.Win.Templates.Navigation { }
namespace DevExpress.Persistent.AuditTrail.Model { }
namespace DevExpress.Utils.About { }
namespace DevExpress.XtraCharts { }
namespace DevExpress.XtraCharts.Designer { }
namespace DevExpress.XtraEditors.DXErrorProvider { }
namespace DevExpress.XtraLayout.Utils { }
