/*
 * Stand-in for the sibling stock/point-of-sale product's libraries whose namespaces the program
 * only imports (MelvinixShared, MelvinixPrint, MelvinixCommon, MelvinixInterBranch,
 * MelvinixDataAccess, MelvinixConnection, MelvinixData, Melvinix_SpecialLibrary, ProgressBarLibrary,
 * DuplicateManagement, LimeAPI): nothing of them is used, so each holds one internal type that
 * only makes the namespace exist.
 */
namespace MelvinixShared { internal static class NamespaceMark { } }
namespace MelvinixShared.Classes { internal static class NamespaceMark { } }
namespace MelvinixShared.TClientSupplier { internal static class NamespaceMark { } }
namespace MelvinixShared.TGenLedgerCodes { internal static class NamespaceMark { } }
namespace MelvinixPrint { internal static class NamespaceMark { } }
namespace MelvinixCommon { internal static class NamespaceMark { } }
namespace MelvinixInterBranch { internal static class NamespaceMark { } }
namespace MelvinixDataAccess { internal static class NamespaceMark { } }
namespace MelvinixConnection.LogonClass { internal static class NamespaceMark { } }
namespace MelvinixData { internal static class NamespaceMark { } }
namespace Melvinix_SpecialLibrary { internal static class NamespaceMark { } }
namespace ProgressBarLibrary { internal static class NamespaceMark { } }
namespace DuplicateManagement { internal static class NamespaceMark { } }
namespace LimeAPI { internal static class NamespaceMark { } }
