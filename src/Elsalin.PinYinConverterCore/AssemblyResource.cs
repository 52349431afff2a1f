/// <summary>
/// Exposes localized message strings from the "AssemblyResource" resource in this assembly through
/// static properties. The ResourceManager is built on first access and then reused. Every string
/// property looks up its key with the Culture value, which stays null until set, so lookups follow
/// the current UI culture.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
internal class AssemblyResource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal AssemblyResource() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (AssemblyResource.resourceMan == null) {
                // The base name has no namespace prefix, so the embedded resource must be named
                // exactly AssemblyResource.
                AssemblyResource.resourceMan = new global::System.Resources.ResourceManager("AssemblyResource", typeof(AssemblyResource).Assembly);
            }
            return AssemblyResource.resourceMan;
        }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return AssemblyResource.resourceCulture;
        }
        set {
            // The field is static, so this changes the language of every later lookup in the
            // assembly.
            AssemblyResource.resourceCulture = value;
        }
    }
    
    internal static string CharacterNotSupported {
        get {
            return AssemblyResource.ResourceManager.GetString("CHARACTER_NOT_SUPPORTED", AssemblyResource.resourceCulture);
        }
    }
    
    internal static string ExceedBorderException {
        get {
            return AssemblyResource.ResourceManager.GetString("EXCEED_BORDER_EXCEPTION", AssemblyResource.resourceCulture);
        }
    }
    
    /// <summary>
    /// CharDictionary.GetCharUnit(int) uses this as its out-of-range exception message.
    /// </summary>
    internal static string IndexOutOfRange {
        get {
            return AssemblyResource.ResourceManager.GetString("INDEX_OUT_OF_RANGE", AssemblyResource.resourceCulture);
        }
    }
}
