// Stands in for the namespaces the game only names in `using` lines: DOTween (DG.Tweening),
// the blur effect (BlurOptimized), the native-ad UI (NativeUI), the maker's packages
// (BxShiDuShuZiQiLvHuaBen, BXFramework). C# needs one type for a namespace to exist.
namespace DG.Tweening { internal static class NamespacePlaceholder { } }
namespace BlurOptimized { internal static class NamespacePlaceholder { } }
namespace NativeUI { internal static class NamespacePlaceholder { } }
namespace BxShiDuShuZiQiLvHuaBen { internal static class NamespacePlaceholder { } }
namespace BXFramework { internal static class NamespacePlaceholder { } }
