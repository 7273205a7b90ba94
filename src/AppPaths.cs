using System;
using System.IO;
using Newtonsoft.Json.Linq;

/// <summary>
/// The program's folder and the SteamVR driver install.
/// </summary>
public static class AppPaths
{
    public const string DriverName = "belnotro";

    public static string GetBaseDirectory()
    {
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Copies the driver folder shipped next to the program into &lt;SteamVR&gt;/drivers (remove
    /// false) or deletes it from there (remove true). The SteamVR folder is the one the settings
    /// keep, else the runtime OpenVR registers; install stores it, remove clears it. The last
    /// argument is not used (both callers pass false).
    /// </summary>
    public static bool SetupDriver(ref string msg, bool remove, bool flag)
    {
        BelnoTro.Properties.Settings settings = BelnoTro.Properties.Settings.Default;
        string folder = settings.steamVRFolder;
        if (string.IsNullOrEmpty(folder))
        {
            folder = FindSteamVrFolder();
        }

        if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
        {
            msg = "SteamVR folder not found: " + folder;
            return false;
        }

        string target = Path.Combine(Path.Combine(folder, "drivers"), DriverName);
        if (remove)
        {
            if (Directory.Exists(target))
            {
                Directory.Delete(target, true);
            }

            settings.steamVRFolder = string.Empty;
            msg = " (" + target + ")";
            return true;
        }

        CopyFolder(Path.Combine(Path.Combine(GetBaseDirectory(), "driver"), DriverName), target);
        settings.steamVRFolder = folder;
        msg = target;
        return true;
    }

    // OpenVR lists the installed SteamVR runtime in openvrpaths.vrpath.
    private static string FindSteamVrFolder()
    {
        string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "openvr"), "openvrpaths.vrpath");
        if (!File.Exists(path))
        {
            return null;
        }

        JToken runtime = JObject.Parse(File.ReadAllText(path))["runtime"];
        return runtime != null && runtime.HasValues ? (string) runtime[0] : null;
    }

    private static void CopyFolder(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
        {
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
        }

        foreach (string dir in Directory.GetDirectories(from))
        {
            CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
