/*
 * Wraps one BepInEx log source named from LogPrefix, adding an optional bracketed tag to messages.
 */
using BepInEx.Logging;

internal static class ModLog
{
    private static ManualLogSource _bepInExLogger;

    public static string LogPrefix { get; set; }

    public static void Init()
    {
        // Only the first call creates the source; later LogPrefix changes are ignored.
        if (_bepInExLogger == null)
            _bepInExLogger = BepInEx.Logging.Logger.CreateLogSource(LogPrefix ?? "");
    }

    /// <summary>
    /// Init must run first, since these write to the source it creates.
    /// </summary>
    internal static void Info(string message, string tag = "") => _bepInExLogger.LogInfo(FormatMessage(message, tag));
    internal static void Log(string message, string tag = "") => _bepInExLogger.LogMessage(FormatMessage(message, tag));
    internal static void Debug(string message, string tag = "") { }
    internal static void Warn(string message, string tag = "") => _bepInExLogger.LogWarning(FormatMessage(message, tag));
    internal static void Error(string message, string tag = "") => _bepInExLogger.LogError(FormatMessage(message, tag));

    /// <summary>
    /// Tag "UI" gives "[UI] done" from "done"; null or empty tags add nothing.
    /// </summary>
    private static string FormatMessage(string message, string tag) =>
        (string.IsNullOrEmpty(tag) ? message : $"[{tag}] {message}");
}
