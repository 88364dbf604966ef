/*
 * Gives typed access to the application's localised strings. One ResourceManager is created on the
 * first read of any property and then reused. Each static property looks up its own key through
 * that manager, using the optional Culture. The properties store no strings, so every read is a
 * fresh lookup, and a change to Culture affects every later read. Nothing has to be called first.
 */
using System.Globalization;
using System.Resources;

namespace SettingsComparator.Properties
{
    /// <summary>
    /// Reads the strings of Properties/Resources.resx, embedded as
    /// SettingsComparator.Properties.Resources.resources. Written by hand: a class generated
    /// during the build does not exist yet when the WPF markup compiler builds its temporary
    /// project, which then fails on this namespace.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read. After that it holds one manager for the
        /// life of the process, set by the ??= in the getter.
        /// </summary>
        private static ResourceManager? _resourceManager;

        /// <summary>
        /// The base name must equal the manifest resource name without its .resources suffix. If it
        /// does not, each GetString call throws MissingManifestResourceException instead of
        /// returning a string.
        /// </summary>
        public static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("SettingsComparator.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Null by default, which makes each lookup use the current thread's CurrentUICulture. A
        /// culture with no satellite resources falls back to the neutral strings embedded in this
        /// assembly.
        /// </summary>
        public static CultureInfo? Culture { get; set; }

        /// <summary>
        /// GetString returns null only when a key is found in no culture, the neutral one included.
        /// The null-forgiving operator just silences the compiler, so each key read here must exist
        /// in the .resx.
        /// </summary>
        public static string SettingsComparator_NotApplicable => ResourceManager.GetString("SettingsComparator_NotApplicable", Culture)!;

        public static string SettingsComparator_ToolNameTag => ResourceManager.GetString("SettingsComparator_ToolNameTag", Culture)!;

        public static string SettingsComparator_Category => ResourceManager.GetString("SettingsComparator_Category", Culture)!;

        public static string SettingsComparator_Name => ResourceManager.GetString("SettingsComparator_Name", Culture)!;

        public static string SettingsComparator_Param => ResourceManager.GetString("SettingsComparator_Param", Culture)!;

        public static string SettingsComparator_Heading => ResourceManager.GetString("SettingsComparator_Heading", Culture)!;

        public static string SettingsComparator_Categories => ResourceManager.GetString("SettingsComparator_Categories", Culture)!;

        public static string SettingsComparator_Page => ResourceManager.GetString("SettingsComparator_Page", Culture)!;

        public static string SettingsComparator_Of => ResourceManager.GetString("SettingsComparator_Of", Culture)!;

        public static string SettingsComparator_SettingsMenuTree => ResourceManager.GetString("SettingsComparator_SettingsMenuTree", Culture)!;

        public static string SettingsComparator_InvalidFileWarning => ResourceManager.GetString("SettingsComparator_InvalidFileWarning", Culture)!;

        public static string SettingsComparator_InvalidFile => ResourceManager.GetString("SettingsComparator_InvalidFile", Culture)!;

        public static string SettingsComparator_Export => ResourceManager.GetString("SettingsComparator_Export", Culture)!;

        public static string SettingsComparator_NoDataFoundWarning => ResourceManager.GetString("SettingsComparator_NoDataFoundWarning", Culture)!;

        public static string SettingsComparator_SaveDialogTitle => ResourceManager.GetString("SettingsComparator_SaveDialogTitle", Culture)!;

        public static string SettingsComparator_ExportStatus => ResourceManager.GetString("SettingsComparator_ExportStatus", Culture)!;

        public static string SettingsComparator_ExportSuccessStatus => ResourceManager.GetString("SettingsComparator_ExportSuccessStatus", Culture)!;

        public static string SettingsComparator_ExportUnSuccessStatus => ResourceManager.GetString("SettingsComparator_ExportUnSuccessStatus", Culture)!;

        public static string SettingsComparator_SettingVersion => ResourceManager.GetString("SettingsComparator_SettingVersion", Culture)!;

        public static string SettingsComparator_SerialNo => ResourceManager.GetString("SettingsComparator_SerialNo", Culture)!;

        public static string SettingsComparator_UnableToOpen => ResourceManager.GetString("SettingsComparator_UnableToOpen", Culture)!;

        public static string SettingsComparator_ForReading => ResourceManager.GetString("SettingsComparator_ForReading", Culture)!;
    }
}
