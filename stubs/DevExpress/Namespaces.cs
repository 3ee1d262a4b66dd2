// Stand-in for the DevExpress WinForms suite: namespaces that the program only imports (or whose types are
// written in other files of this stand-in). One internal marker type each, so that the `using` lines resolve.

namespace DevExpress.Office.Utils { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.Utils.Drawing { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraBars { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraBars.Alerter { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraBars.Docking { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraBars.Ribbon { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraBars.Navigation { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGauges.Base { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGauges.Core.Base { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGauges.Core.Model { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGauges.Win { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGauges.Win.Gauges.State { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGrid { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGrid.Columns { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Base { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraPrinting { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraPrintingLinks { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraReports.UI { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.Spreadsheet { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraSpreadsheet { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraSpreadsheet.Commands { internal static class UiKitNamespaceAnchor { } }
namespace DevExpress.XtraSpreadsheet.Mapping { internal static class UiKitNamespaceAnchor { } }
