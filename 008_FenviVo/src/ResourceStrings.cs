/// <summary>
/// Generated resource-access class; its two static fields hold a resource manager and a culture,
/// and both start as null.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
internal sealed class ResourceStrings
{
    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;

    internal ResourceStrings() { }
}
