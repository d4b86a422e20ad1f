// Stand-in for WPF's PresentationFramework, which Mono lacks: only what the Visual Studio shell SDK
// touches. No WPF application runs here, so Application.Current is null.
namespace System.Windows
{
    public class Application : Threading.DispatcherObject
    {
        public static Application Current => null;
    }

    public enum ResourceDictionaryLocation { None, SourceAssembly, ExternalAssembly }

    public sealed class ThemeInfoAttribute : Attribute
    {
        public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation) { }
    }
}
