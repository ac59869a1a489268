// Stand-in: the namespaces of libraries that can't be had here (Telerik's controls and reports, the
// report server, the generator's data-access and web layers). The sources only name them in using
// lines, so each is declared empty.
namespace Telerik.Web.UI { }
namespace Telerik.Reporting { }
namespace Telerik.ReportViewer.Html5.WebForms { }
namespace ReportServer { }
namespace DataAccessLayer.Forms { }
namespace DataAccessLayer.Grids { }
namespace COMPONENTS.Web { }
