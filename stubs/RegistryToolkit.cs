// Stand-in for the vendor toolkit's OpsysInfo and RegUtils, which can't be had here: a small working
// replacement that reads and writes the real registry through Microsoft.Win32.Registry.
using Microsoft.Win32;

namespace DataPAToolkit
{
    public static class RegUtils
    {
        // "HKEY_USER_SELECTABLE" is the toolkit's name for the current user's hive.
        public static void WriteKeyValue(ref string keyName, ref string subKey, ref string valueName, ref string value)
        {
            string hive = keyName == "HKEY_USER_SELECTABLE" ? Registry.CurrentUser.Name : keyName;
            Registry.SetValue(hive + "\\" + subKey, valueName, value);
        }
    }

    public static class OpsysInfo
    {
        // The folder that MainForm's Change button stores, or "" when none is stored.
        public static string EnterpriseRootDir()
        {
            return Registry.GetValue(Registry.CurrentUser.Name + "\\SOFTWARE\\Attribute\\DataPA\\FormData", "EnterpriseRoot", "") as string ?? "";
        }
    }
}
