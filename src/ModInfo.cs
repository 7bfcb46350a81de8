/// <summary>
/// This file contains different variations of naming strings that are used throughout your mod.
/// Keeping them in one place allows for easier consistancy for display naming changes.
/// </summary>
internal static class ModInfo
{
    #region [Rider Notifications]

#pragma warning disable CS0169, CS0414, CS0162     // Disables Rider build warnings
    #endregion

    /// <summary> Unique plugin identifier. </summary>
    internal const string PLUGIN_GUID = $"com.weldara.closeeapopup";

    /// <summary> Display name of the plugin. </summary>
    internal const string PLUGIN_NAME = $"Close Early Access PopUp";

    /// <summary> Plugin version reported to BepInEx. </summary>
    internal const string PLUGIN_VERSION = $"1.0.1";

    #region [Optional Versioning]

    /// <summary>
    /// Assembly, file and informational version strings.
    /// See https://learn.microsoft.com/en-us/dotnet/api/system.version?view=netframework-4.8#remarks for format.
    /// </summary>
    internal const string ASSEMBLY_VERSION = $"{PLUGIN_VERSION}";
    /// <summary>
    /// All three follow PLUGIN_VERSION, so changing that one constant updates the assembly, file
    /// and informational versions together; interpolating only constants keeps each a compile-time
    /// const.
    /// </summary>
    internal const string FILE_VERSION = $"{PLUGIN_VERSION}";
    internal const string INFORMATIONAL_VERSION = $"{PLUGIN_VERSION}";

    #endregion

    /// <summary> Harmony name used in your patches - uses your mod guid by default. </summary>
    internal const string HARMONY_ID = $"{PLUGIN_GUID}";

    #region [Logging Strings]

    /// <summary> Log prefix displayed in the console before logging message. </summary>
    internal const string LOG_PREFIX = $"Close EA PopUp";

    /// <summary> Shortened display name. </summary>
    internal const string DISPLAY_NAME_SHORT = $"Close EA PopUp";

    /// <summary> Long display name. </summary>
    internal const string DISPLAY_NAME_LONG = $"Close Early Access PopUp";

    #endregion
#pragma warning restore CS0169, CS0414, CS0162    // Restores build warnings

}
