// Namespaces that the people files of this part import but take nothing from: one empty declaration each.
namespace XPVisiteMediche.Module.Win.Controllers { }
namespace XPVisiteMediche.Module.Win.Sicurezza { }
namespace XPVisiteMediche.Module.Win.Report { }
namespace DevExpress.Diagram.Core { }
namespace DevExpress.Charts.ResultOperators { }
namespace DevExpress.XtraPivotGrid { }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { }
namespace DevExpress.XtraGrid.Columns { }
namespace DevExpress.XtraLayout { }
namespace DevExpress.ExpressApp.Win.PivotGrid { }
namespace DevExpress.ExpressApp.Win.Core { }
namespace MailBee.ImapMail { }
namespace MailBee.DkimMail { }
namespace MailBee.Security.Cryptography { }
namespace MailBee.StandardMail { }
namespace DevExpress.XtraGrid.Design { }
