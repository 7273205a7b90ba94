/*
 * Static helpers for a desktop application. They cover a log file opened on first use, key=value
 * config lookup, finding and launching processes, HTTP requests, a machine id, version comparison,
 * JSON settings parsing, WMI hardware queries, quaternion-to-Euler conversion and HSL-to-RGB
 * conversion. The only state kept here is the log writer: WriteLog opens it, and GetMachineId,
 * IsVersionNewer and HasRadeonFuryOrNano log through it when they fall back. The JSON parsers
 * report problems through their ref message argument instead of throwing, and only ParseProfiles
 * can return null. The certificate callback set by PostWithCertCheck lives on ServicePointManager,
 * so it also governs later HTTPS calls such as DownloadString.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Numerics;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;


public sealed class SystemHelper
{
    /// <summary>
    /// Created by the first WriteLog call. It stays null if OpenLog fails, so each later WriteLog
    /// call tries to open it again.
    /// </summary>
    static StreamWriter logWriter = null;

    public static bool LoggingEnabled = true;

    public static bool DebugMode = false;

    /// <summary>
    /// The path is the Personal folder, then PSVRFramework, then Framework.log, and a missing
    /// directory is created. The StreamWriter(string) constructor overwrites an existing file, so
    /// each run starts with an empty log. Any failure is swallowed and leaves logWriter null.
    /// </summary>
    static void OpenLog()
    {
        try
        {
            string path = System.IO.Path.Combine(System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.Personal), "PSVRFramework", "Framework.log");
            FileInfo f = new FileInfo(path);
            if (!f.Directory.Exists)
            {
                f.Directory.Create();
            }
            logWriter = new StreamWriter(path);
        }
        catch (Exception e)
        {

        }
    }

    /// <summary>
    /// Each entry is a local-time timestamp, a space and the message, followed by the exception's
    /// full ToString text when e is not null. Flushing after each entry keeps the file current if
    /// the process ends abruptly. If the writer could not be opened, the write throws and is
    /// swallowed, so logging never raises to callers.
    /// </summary>
    internal static void WriteLog(string message, Exception e)
    {
        if (null == logWriter)
        {
            OpenLog();
        }
        try
        {
            logWriter.WriteLine(DateTime.Now.ToString() + " " + message);
            if (null != e)
            {
                logWriter.WriteLine(e);
            }
            logWriter.Flush();
        }
        catch (Exception ex)
        {

        }
    }



    /// <summary>
    /// Returns the text after the first "key=" prefix, untrimmed: for key "port" and line
    /// "port=80=x" it returns "80=x". Returns null when no line matches, and a missing file throws
    /// from ReadAllLines.
    /// </summary>
    public static string ReadConfigValue(string path, string key)
    {
        var contents = System.IO.File.ReadAllLines(path);

        foreach (var line in contents)
        {
            if (line.StartsWith(key + "="))
            {
                return line.Substring(key.Length + 1);
            }
        }

        return null;
    }

    /// <summary>
    /// The argument is matched as a prefix of each WMI command line, not against the process name.
    /// The WMI ProcessId is then looked up in a single Process.GetProcesses snapshot to get a
    /// Process object. The first match wins, and a process that exited between the two queries is
    /// not found.
    /// </summary>
    public static Process FindProcessByPath(string processName)
    {
        using (var searcher = new ManagementObjectSearcher("select ProcessId,CommandLine,Name from win32_process"))
        {
            using (ManagementObjectCollection objects = searcher.Get())
            {
                Process[] systemProcesses = Process.GetProcesses();

                foreach (ManagementObject @object in objects)
                {
                    if (@object["CommandLine"] != null && @object["CommandLine"].ToString().StartsWith(processName))
                    {
                        foreach (Process systemProcess in systemProcesses)
                        {
                            // WMI returns ProcessId as a boxed uint, so it must be unboxed as uint
                            // before the comparison.
                            if (systemProcess.Id == (uint)@object["ProcessId"])
                            {
                                return systemProcess;
                            }
                        }
                    }
                }
                return null;
            }
        }

    }

    public static bool IsProcessRunning(string processName)
    {
        return null != FindProcessByPath(processName);
    }

    /// <summary>
    /// Returns the child's exit code, or -1 when it was opened through the shell, did not exit in
    /// time or failed to start; error text or "EXCEPTION" goes to outputBuffer. The call blocks in
    /// both modes: the async path only moves the work onto a thread that this method then waits on
    /// for about seven seconds.
    /// </summary>
    public static int RunProcess(string command, string parameters, StringBuilder outputBuffer, bool async)
    {
        try
        {
            // Pages and one fixed link are opened with the shell's default handler. No output is
            // captured, and the method falls through to return -1.
            if (command.EndsWith(".html") || command.EndsWith("https://discord.gg/XXXXXXX"))
            {
                Process.Start(command);
            }
            else
            {
                string output = "";
                Process process = new Process();
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = command;
                if (null != parameters)
                {
                    process.StartInfo.Arguments = parameters;
                }
                // Output redirection requires UseShellExecute to be false. Only standard output is
                // captured, not standard error.
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.CreateNoWindow = true;

                if (!async)
                {
                    try
                    {
                        process.Start();
                        // Reads until the process closes its output, so a full pipe cannot stall
                        // it, then waits at most 6 seconds for it to exit.
                        output = process.StandardOutput.ReadToEnd();
                        process.WaitForExit(6000);
                    }
                    catch (Exception e)
                    {
                        // The exception message is placed before any output already read.
                        output = e.Message + " " + output;
                    }

                    if (null != outputBuffer)
                    {
                        outputBuffer.Append(output);
                    }
                }
                else
                {
                    var thread = new Thread(StartReading);
                    thread.Start();
                    // Runs the same steps as the synchronous branch on the worker thread. It
                    // captures process, output and outputBuffer from the enclosing method, so the
                    // buffer is appended from that thread.
                    void StartReading()
                    {
                        try
                        {
                            process.Start();
                            output = process.StandardOutput.ReadToEnd();
                            process.WaitForExit(6000);
                        }
                        catch (Exception e)
                        {
                            output = e.Message + " " + output;
                        }

                        if (null != outputBuffer)
                        {
                            outputBuffer.Append(output);
                        }
                    };
                    // The condition is tested before each Join, so i values 0 to 6 pass. That
                    // allows up to seven one-second joins, about seven seconds in all, and the
                    // loop ends early once the worker finishes.
                    for (int i = 0; thread.IsAlive && (i++) <= 6; thread.Join(1000))
                    {
                    };

                    // If the worker is still running after the wait, the thread and the child are
                    // stopped and -1 is returned without reading an exit code.
                    if (thread.IsAlive)
                    {
                        thread.Abort();
                        thread.Interrupt();
                        process.Kill();

                        if (outputBuffer != null)
                        {
                            outputBuffer.Append("EXCEPTION");
                        }
                        return -1;
                    }
                }

                // After a timed-out WaitForExit the child may still be running, which gives -1. If
                // Start had failed, HasExited throws and the outer catch appends its message to
                // the buffer.
                if (process.HasExited)
                {
                    return process.ExitCode;
                }
            }
        }
        catch (Exception e)
        {
            if (null != outputBuffer)
            {
                outputBuffer.Append(e.Message);
            }
        }
        return -1;
    }

    /// <summary>
    /// Splits at the first ';' only, and the second part keeps the ';': "a;b=1" gives ["a",
    /// ";b=1"]. Without a ';' the second element is null.
    /// </summary>
    public static string[] SplitKeyValue(string url)
    {
        string[] comp = new string[2];

        if (url.Contains(";"))
        {
            int i = url.IndexOf(";");
            string loc = url.Substring(0, i);
            string param = url.Substring(i, url.Length - i);
            comp[0] = loc;
            comp[1] = param;
        }
        else
        {
            comp[0] = url;
            comp[1] = null;
        }

        return comp;
    }

    /// <summary>
    /// Runs devices.exe from the application base directory through the async path of RunProcess.
    /// It therefore waits up to about seven seconds and returns -1 on timeout.
    /// </summary>
    public static int RunBundledTool(StringBuilder buf)
    {
        return RunProcess(AppDomain.CurrentDomain.BaseDirectory + "devices.exe", null, buf, true);
    }

    /// <summary>
    /// Sends postData as a UTF-8 form body and returns the whole response text. Exceptions from the
    /// request are not caught here.
    /// </summary>
    public static string PostWithCertCheck(string url, string postData, string[] exceptions)
    {
        var request = WebRequest.Create(url);
        {
            if (url.StartsWith("https"))
            {
                // A callback assigned on ServicePointManager affects every later HTTPS request in
                // the process, including DownloadString, until it is replaced. A certificate is
                // accepted when its hash string equals an entry in exceptions, or when there were
                // no policy errors and its subject or name ends with an entry; otherwise it is
                // refused.
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                delegate (object a, X509Certificate b, System.Security.Cryptography.X509Certificates.X509Chain c, System.Net.Security.SslPolicyErrors d)
                {
                    bool allow = false;
                    foreach (string exception in exceptions)
                    {
                        if (b.GetCertHashString() == exception
                            || (d == System.Net.Security.SslPolicyErrors.None
                                && (b.Subject.EndsWith(exception) || b.GetName().EndsWith(exception))))
                        {
                            allow = true;
                            break;
                        }
                    }
                    return allow;
                };
            }
        }

        request.Method = "POST";

        byte[] byteArray = Encoding.UTF8.GetBytes(postData);

        request.ContentType = "application/x-www-form-urlencoded";

        // ContentLength is the byte count after UTF-8 encoding, which differs from postData.Length
        // for non-ASCII text.
        request.ContentLength = byteArray.Length;

        var reqStream = request.GetRequestStream();
        reqStream.Write(byteArray, 0, byteArray.Length);
        reqStream.Close();

        var response = request.GetResponse();

        reqStream = response.GetResponseStream();
        var reader = new StreamReader(reqStream);
        string result = reader.ReadToEnd();

        reader.Close();
        reqStream.Close();
        response.Close();

        return result;
    }

    /// <summary>
    /// A plain GET that returns the whole body as text. No certificate callback is set here, so
    /// whatever PostWithCertCheck last installed still applies.
    /// </summary>
    public static string DownloadString(string url)
    {
        var request = WebRequest.Create(url);
        var response = request.GetResponse();
        var reqStream = response.GetResponseStream();
        var reader = new StreamReader(reqStream);
        string result = reader.ReadToEnd();

        reader.Close();
        reqStream.Close();
        response.Close();

        return result;
    }

    /// <summary>
    /// For cyc 1, reads the Windows MachineGuid from the registry, first through the 64-bit view
    /// and then the 32-bit view. Any other cyc value, or failure of both reads, builds a numeric id
    /// from hardware instead, so a string is returned either way.
    /// </summary>
    internal static string GetMachineId(int cyc)
    {
        long hash;
        string value = string.Empty;
        switch (cyc)
        {
            case 1:
                {
                    try
                    {
                        using (RegistryKey regKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
                        {
                            using (RegistryKey key = regKey.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", RegistryKeyPermissionCheck.ReadSubTree))
                            {
                                if (null != key)
                                {
                                    var v = key.GetValue("MachineGuid");
                                    if (null != v)
                                    {
                                        value = v.ToString();
                                    }
                                }
                            }
                        }
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            WriteLog("Unable to get HKLM\\SOFTWARE\\Microsoft\\Cryptography\\MachineGuid - trying 32-bit", null);
                            using (RegistryKey regKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
                            {
                                using (RegistryKey key = regKey.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", RegistryKeyPermissionCheck.ReadSubTree))
                                {
                                    if (null != key)
                                    {
                                        var v = key.GetValue("MachineGuid");
                                        if (null != v)
                                        {
                                            value = v.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            // Throwing here sends an empty result into the catch, which switches
                            // to the hardware-based id.
                            throw new Exception("Unable to get MachineGuid");
                        }
                    }
                    catch (Exception e)
                    {

                        WriteLog("Exception getting Machine GUID: " + e.Message, null);
                        // Falls back to the hardware-based id, so case 1 still yields a value when
                        // the registry reads fail.
                        value = GetMachineId(0);
                    }
                    break;
                }
            // The id is a sum of string hash codes: each processor's ProcessorID plus the MAC
            // address of the first Ethernet adapter only. A failure reading one processor or the
            // adapter list adds a fixed constant instead, so the sum still gets a contribution.
            default:
                {
                    hash = 0;
                    ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");

                    ManagementObjectCollection moCollection = moSearcher.Get();
                    foreach (ManagementObject mo in moCollection)
                    {
                        try
                        {
                            if (mo["ProcessorID"] != null && !string.IsNullOrEmpty(mo["ProcessorID"].ToString().Trim()))
                                hash += mo["ProcessorID"].ToString().Trim().GetHashCode();
                        }
                        catch (Exception e)
                        {
                            hash += 42;
                        }
                    }
                    try
                    {
                        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                            {
                                hash += nic.GetPhysicalAddress().ToString().GetHashCode();
                                break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        hash += 666;
                    }

                    // Math.Abs makes the text non-negative: a sum of -123 becomes "123".
                    value = Math.Abs(hash).ToString();
                    break;
                }
        }

        return value;
    }

    /// <summary>
    /// Returns true only if ver1 is strictly newer than ver2, so equal versions give false.
    /// Characters other than digits and dots are stripped first, so "v1.2b" becomes "1.2".
    /// </summary>
    internal static bool IsVersionNewer(string ver1, string ver2)
    {
        int i;

        try
        {
            ver1 = ver1.Trim();
            ver2 = ver2.Trim();

            if (string.IsNullOrWhiteSpace(ver1))
            {
                return false;
            }

            ver1 = Regex.Replace(ver1, "[^0-9\\.]", string.Empty);

            var parts1 = ver1.Split('.');
            var ver2Numeric = Regex.Replace(ver2, "[^0-9\\.]", string.Empty);
            var parts2 = ver2Numeric.Split('.');

            // A part that ver2 lacks counts as zero: "1.2.3" against "1.2" returns true.
            for (i = 0; i < parts1.Length; i++)
            {
                string part2 = i < parts2.Length ? parts2[i].Trim() : "";
                // The "0" prefix lets an empty part parse as 0. Parts compare as numbers, not
                // text: "1.10" against "1.9" compares 10 with 9 and returns true. If every part of
                // ver1 equals ver2's, the loop ends and false is returned even when ver2 has more
                // parts, as with "1.2" against "1.2.1".
                if (float.Parse("0" + parts1[i].Trim()) > float.Parse("0" + part2))
                {
                    return true;
                }
                else if (float.Parse("0" + parts1[i].Trim()) < float.Parse("0" + part2))
                {
                    return false;
                }
            }
        }
        catch (Exception e)
        {
            // Only reached when trimming or parsing throws. A null ver1 gives false through this
            // null check, and a null ver2 is logged and gives false.
            if (ver1 != null && ver1.Equals(ver2))
            {
                return true;
            }

            WriteLog("Unable to compare versions " + ver1 + " and " + ver2 + " " + e.Message, null);
        }

        return false;
    }

    /// <summary>
    /// Each key is read in its own try block, so a missing or non-convertible key leaves that field
    /// at its value from new TrackingOffset(true), and the remaining keys are still read. Invalid
    /// JSON sets msg but still returns that object, never null.
    /// </summary>
    internal static TrackingOffset ParseSettings(string v, ref string msg)
    {
        TrackingOffset result = new TrackingOffset(true);
        try
        {
            Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(v);

            try
            {
                result.ScaleX = (float)o["rift_camera_frame_width"];
            }
            catch { }

            try
            {
                result.ScaleY = (float)o["rift_camera_frame_height"];
            }
            catch { }

            try
            {
                result.ScaleZ = (float)o["psvr_camera_frame_width"];
            }
            catch { }

            try
            {
                result.PositionX = (float)o["psvr_camera_frame_height"];
            }
            catch { }

            try
            {
                result.PositionY = (float)o["rift_camera_exposure"];
            }
            catch { }

            try
            {
                result.PositionZ = (float)o["psvr_camera_exposure"];
            }
            catch { }

            try
            {
                result.RotationX = (float)o["headphone_volume"];
            }
            catch { }

            try
            {
                result.RotationY = (float)o["microphone_volume"];

            }
            catch { }

            try
            {
                result.RotationZ = (float)o["vr_ui_scale"];
            }
            catch { }

            try
            {
                result.RotationOffset = (float)o["rift_laptop_headset_yaw"];
            }
            catch { }

            try
            {
                result.Weight = (float)o["rift_ipd"];
            }
            catch { }

            try
            {
                result.Bias = (float)o["bias"];
            }
            catch { }

            try
            {
                result.Gain = (float)o["gain"];
            }
            catch { }

            try
            {
                result.IsActive = (bool)o["seethrough_active_preference"];
            }
            catch { }

        }

        catch (Exception e)
        {
            // msg is overwritten, not appended to, with a looked-up message plus the parser's
            // error text.
            msg = StringLookup.Lookup("controllers.json" + " not valid: ", true) + " @config_user_file_v2_hint: " + e.Message;
        }
        return result;
    }

    /// <summary>
    /// A missing or non-numeric key gets a fixed fallback in its catch. If the JSON itself cannot
    /// be parsed, neither catch runs, so both fields keep their default of 0 and msg is set.
    /// </summary>
    internal static DefaultValues ParseDefaults(string v, ref string msg)
    {
        DefaultValues result = new DefaultValues();
        try
        {
            Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(v);

            try
            {
                result.NoiseThreshold = (float)o["noise_threshold"];
            }
            catch
            {
                result.NoiseThreshold = 0.36f;
            }
            try
            {
                result.FlickerThreshold = (float)o["flicker_threshold"];
            }
            catch
            {
                result.FlickerThreshold = 0.18f;
            }
        }

        catch (Exception e)
        {
            msg = StringLookup.Lookup("controllers.json" + " not valid: ", true) + " @config_user_file_v3_hint: " + e.Message;
        }
        return result; ;
    }

    /// <summary>
    /// Starts from InputBindings.CreateDefault() and overlays only the sections present, so a
    /// missing section keeps its defaults. msg is appended to rather than replaced, except when the
    /// JSON is invalid.
    /// </summary>
    internal static InputBindings ParseProfiles(string v, ref string msg)
    {
        InputBindings fo = InputBindings.CreateDefault();
        // " v2." is appended before parsing, so it appears in msg on every call.
        msg = msg + " v2.";
        try
        {
            Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(v);
            // Viewing the JObject as a dictionary provides ContainsKey for testing the top-level
            // sections.
            IDictionary<string, Newtonsoft.Json.Linq.JToken> d = o;

            // This block has no handler of its own. A missing or unconvertible value under
            // extendedScreen throws to the outer catch, which makes the whole result null.
            if (d.ContainsKey("extendedScreen"))
            {
                fo.Primary.SecondaryIndex = (int)o["extendedScreen"]["width"];
                fo.Primary.PrimaryIndex = (int)o["extendedScreen"]["height"];
                fo.Primary.IsEnabled = (bool)o["extendedScreen"]["toTheLeft"];
                fo.Primary.PositionScale = (float)o["extendedScreen"]["distance"];
                msg += "extendedScreen toTheLeft = " + fo.Primary.IsEnabled;
            }

            if (d.ContainsKey("leftController"))
            {
                // Errors in a controller block are caught locally, so fields and mappings set
                // before the failing line are kept and parsing continues with the next section.
                // The left block also shows the error in a message box, while the right block only
                // records it in msg.
                try
                {
                    fo.Secondary.SecondaryIndex = (int)o["leftController"]["width"];
                    fo.Secondary.PrimaryIndex = (int)o["leftController"]["height"];
                    try
                    {
                        // A missing or invalid distance falls back to 1.0 instead of abandoning
                        // the block.
                        fo.Secondary.PositionScale = (float)o["leftController"]["distance"];
                    }
                    catch
                    {
                        fo.Secondary.PositionScale = 1.0f;
                    }
                    fo.Secondary.IsEnabled = (bool)o["leftController"]["toTheLeft"];
                    // Button names are paired with the JSON keys exactly as written here. A
                    // missing key yields a null string for that mapping rather than an exception.
                    fo.Secondary.AddMapping("square", (string)o["leftController"]["topLeft"]);
                    fo.Secondary.AddMapping("triangle", (string)o["leftController"]["topRight"]);
                    fo.Secondary.AddMapping("cross", (string)o["leftController"]["middleRight"]);
                    fo.Secondary.AddMapping("circle", (string)o["leftController"]["middleLeft"]);
                    fo.Secondary.AddMapping("move", (string)o["leftController"]["lowerLeft"]);
                    fo.Secondary.AddMapping("PsButton", (string)o["leftController"]["lowerRight"]);
                    fo.Secondary.AddMapping("start", (string)o["leftController"]["offsets"]);
                    fo.Secondary.AddMapping("select", (string)o["leftController"]["9to2by5"]);

                    msg += "leftController toTheLeft = " + fo.Secondary.IsEnabled;
                }
                catch (Exception e)
                {
                    MainForm.ShowMessage(e.ToString(), false);
                    msg = msg + "leftController has exception: " + e.Message;
                }

            }

            if (d.ContainsKey("rightController"))
            {
                try
                {
                    fo.Tertiary.SecondaryIndex = (int)o["rightController"]["width"];
                    fo.Tertiary.PrimaryIndex = (int)o["rightController"]["height"];
                    try
                    {
                        fo.Tertiary.PositionScale = (float)o["rightController"]["distance"];
                    }
                    catch
                    {
                        fo.Tertiary.PositionScale = 1.0f;
                    }
                    fo.Tertiary.IsEnabled = (bool)o["rightController"]["toTheLeft"];
                    fo.Tertiary.AddMapping("square", (string)o["rightController"]["topLeft"]);
                    fo.Tertiary.AddMapping("triangle", (string)o["rightController"]["topRight"]);
                    fo.Tertiary.AddMapping("cross", (string)o["rightController"]["middleRight"]);
                    fo.Tertiary.AddMapping("circle", (string)o["rightController"]["middleLeft"]);
                    fo.Tertiary.AddMapping("move", (string)o["rightController"]["lowerLeft"]);
                    fo.Tertiary.AddMapping("PsButton", (string)o["rightController"]["lowerRight"]);
                    fo.Tertiary.AddMapping("start", (string)o["rightController"]["offsets"]);
                    fo.Tertiary.AddMapping("select", (string)o["rightController"]["9to2by5"]);

                    msg += "rightController toTheLeft = " + fo.Tertiary.IsEnabled;
                }
                catch (Exception e)
                {
                    msg = msg + "rightController has exception: " + e.Message;
                }

            }

        }

        catch (Exception e)
        {
            // Unlike ParseSettings and ParseDefaults, this returns null on invalid JSON, so
            // callers must check. msg then includes the raw input and the full exception text.
            fo = null;
            msg = StringLookup.Lookup("controllers.json" + " not valid: ", true) + " @config_user_file_hint " + e.Message + " " + v + " " + e;
        }
        return fo;
    }

    /// <summary>
    /// Parses the name case-insensitively. An unknown name, or a null or empty value, throws from
    /// Enum.Parse.
    /// </summary>
    public static T ParseEnum<T>(string value)
    {
        return (T)Enum.Parse(typeof(T), value, true);
    }

    /// <summary>
    /// Returns true if any video controller's upper-cased name contains either model string. A WMI
    /// failure, or a controller with no Name, is logged and gives false.
    /// </summary>
    public static bool HasRadeonFuryOrNano()
    {
        bool found = false;
        try
        {
            ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");

            foreach (ManagementObject mo in moSearcher.Get())
            {
                string name = mo["Name"].ToString().ToUpperInvariant();
                if (name.Contains("RADEON R9 FURY") || name.Contains("RADEON R9 NANO"))
                {
                    found = true;
                    break;
                }
            }
        }
        catch (Exception e)
        {
            WriteLog("Unable to get info about GPU", null);
        }
        return found;
    }


    /// <summary>
    /// Returns one entry per desktop monitor, formatted like "{x=1920, y=1080, refresh=60}". A null
    /// property appears as empty text.
    /// </summary>
    public static List<string> GetSystemInfoList()
    {
        List<string> monitors = new List<string>();
        ManagementObjectCollection results;
        using (ManagementObjectSearcher objSearcher = new ManagementObjectSearcher("SELECT * FROM win32_desktopmonitor"))
        {
            results = objSearcher.Get();
        }
        foreach (ManagementBaseObject managementBaseObject in results)
        {
            monitors.Add(string.Concat(new object[]
            {
                "{x=",
                managementBaseObject.GetPropertyValue("ScreenWidth"),
                ", y=",
                managementBaseObject.GetPropertyValue("ScreenHeight"),
                ", refresh=",
                managementBaseObject.GetPropertyValue("DisplayFrequency"),
                "}"
            }));
        }
        // The collection is disposed here, after the searcher's using block has already closed.
        results.Dispose();
        return monitors;
    }

    /// <summary>
    /// Runs only if entry has exactly one '='. The first line starting with the key and '=' is
    /// replaced at the same index. With no match the list is left unchanged.
    /// </summary>
    public static void ReplaceListEntry(List<string> lines, string entry)
    {
        string[] parts = entry.Split('=');
        if (parts.Length == 2)
        {
            string key = parts[0];
            int index = 0;
            // index is incremented before the test, so index - 1 is the position of the matching
            // line. For ["x=1","y=2"] and entry "y=5", the match has index 2 and the entry is
            // inserted at 1, giving ["x=1","y=5"].
            foreach (string line in lines)
            {
                index++;
                if (line.StartsWith(key + "="))
                {
                    lines.Remove(line);
                    lines.Insert(index - 1, entry);
                    // The list was changed inside the foreach, so the loop must stop here;
                    // continuing would make the enumerator throw.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Uses fixed formulas and returns pitch, yaw and roll in X, Y and Z, with pitch and yaw
    /// negated. The quaternion is not normalized first, and Math.Asin returns NaN when its argument
    /// falls outside -1 to 1.
    /// </summary>
    public static Vector3 QuaternionToPitchYawRoll(Quaternion q)
    {
        Vector3 pitchYawRoll;
        double sqw = q.W * q.W;
        double sqy = q.Y * q.Y;
        double sqz = q.Z * q.Z;

        pitchYawRoll.X = -(float)Math.Atan2(2f * q.X * q.W + 2f * q.Y * q.Z, 1 - 2.0 * (sqz + sqw));     // Pitch
        pitchYawRoll.Y = -(float)Math.Asin(2f * (q.X * q.Z - q.W * q.Y));                             // Yaw
        pitchYawRoll.Z = (float)Math.Atan2(2f * q.X * q.Y + 2f * q.Z * q.W, 1 - 2.0 * (sqy + sqz));      // Roll

        return pitchYawRoll;
    }

    /// <summary>
    /// The result puts pitch in X, roll in Y and yaw in Z. The identity quaternion (0,0,0,1) gives
    /// (0,0,0).
    /// </summary>
    public static Vector3 QuaternionToEulerAngles(Quaternion q)
    {
        // roll (x-axis rotation)
        double sinr_cosp = 2.0 * (q.W * q.X + q.Y * q.Z);
        double cosr_cosp = 1.0 - 2.0 * (q.X * q.X + q.Y * q.Y);
        double angleX = Math.Atan2(sinr_cosp, cosr_cosp);


        // pitch (y-axis rotation)
        double angleY = 0.0;
        double sinp = 2.0 * (q.W * q.Y - q.Z * q.X);
        // Clamping to plus or minus π/2 keeps rounding slightly past 1 from making Asin return
        // NaN.
        if (Math.Abs(sinp) >= 1)
            angleY = (Math.Sign(sinp) * Math.PI / 2); // use 90 degrees if out of range
        else
            angleY = Math.Asin(sinp);

        // yaw (z-axis rotation)
        double angleZ = 0.0;
        double siny_cosp = 2.0 * (q.W * q.Z + q.X * q.Y);
        double cosy_cosp = 1.0 - 2.0 * (q.Y * q.Y + q.Z * q.Z);
        angleZ = Math.Atan2(siny_cosp, cosy_cosp);


        return new Vector3((float)angleY, (float)angleX, (float)angleZ);
    }

    /// <summary>
    /// Normalizes first, then detects the poles where test nears plus or minus 0.5 and uses a
    /// closed form there. For a 90 degree turn about Z, q = (0, 0, 0.7071, 0.7071) gives test of
    /// about 0.5, above 0.49995. The north-pole branch then sets heading 0, attitude π/2 and bank
    /// 0, and returns (0, 0, π/2).
    /// </summary>
    public static Vector3 QuaternionToEulerSafe(Quaternion q)
    {
        // if the input quaternion is normalized, this is exactly one. Otherwise, this acts as a correction factor for the quaternion's not-normalizedness
        q = System.Numerics.Quaternion.Normalize(q);
        Vector3 res;
        {
            // we can exploit the quaternion's "sphereness" to use a spherical radius of 1 and simplify the pythagorean thereom
            double sqw = q.W * q.W;
            double sqx = q.X * q.X;
            double sqy = q.Y * q.Y;
            double sqz = q.Z * q.Z;
            double unit = sqx + sqy + sqz + sqw; // if normalised is one, otherwise is correction factor
            double test = q.X * q.Y + q.Z * q.W;
            // The 0.4999 factor sends values just short of a pole to the closed form instead of
            // the general Asin and Atan2 formulas.
            if (test > 0.4999f * unit)
            {
                // singularity at north pole
                res.Y = 2f * (float)Math.Atan2(q.X, q.W);
                res.X = (float)(Math.PI / 2d);
                res.Z = 0f;
                return new Vector3(-res.Y, res.Z, res.X);
            }
            if (test < -0.4999f * unit)
            {
                // singularity at south pole
                res.Y = -2f * (float)Math.Atan2(q.X, q.W);
                res.X = (float)(-Math.PI / 2d);
                res.Z = 0f;
                return new Vector3(-res.Y, res.Z, res.X);
            }
            res.Y = (float)Math.Atan2(2 * q.Y * q.W - 2 * q.X * q.Z, sqx - sqy - sqz + sqw);
            res.X = (float)Math.Asin(2d * test / unit);
            res.Z = (float)Math.Atan2(2 * q.X * q.W - 2 * q.Y * q.Z, -sqx + sqy - sqz + sqw);


            // As at the poles, the angles are reordered and the heading's sign flipped on the way out.
            return new Vector3(-res.Y, res.Z, res.X);
        }
    }

    /// <summary>
    /// Out-of-range input returns Color.Black rather than throwing. Example with hue 120,
    /// saturation 1, lightness 0.5: the two modulators are 1 and 0, and range is 2. Hue becomes 2,
    /// then 2 - 2 * floor(3 / 2) = 0. The even range gives a middle value of 0, and case 2 returns
    /// (0, 255, 0).
    /// </summary>
    public static Color HslToColor(int alpha, float hue, float saturation, float lightness)
    {
        // http://en.wikipedia.org/wiki/HSL_and_HSV

        // do some error checking
        // due to the nature of the math involved we cannot return a value unless we return the specified error color
        if (0 > alpha || 255 < alpha)
            return Color.Black;
        if (0f > hue || 360f < hue)
            return Color.Black;
        if (0f > saturation || 1f < saturation)
            return Color.Black;
        if (0f > lightness || 1f < lightness)
            return Color.Black;

        // if saturation is 0 return gray
        if (0f == saturation)
            return Color.FromArgb(alpha, Convert.ToInt32(lightness * 255), Convert.ToInt32(lightness * 255), Convert.ToInt32(lightness * 255));

        // local variables
        float modulator_not_one, modulator_not_two;
        int red, green, blue, range;

        // set the two modulators
        if (.5 < lightness)
        {
            // For lightness above one half, the first modulator is l + s - l*s and the second is
            // 2l minus the first; these are the maximum and minimum channel values. For l 0.75 and
            // s 1 they are 1 and 0.5.
            modulator_not_one = lightness - (lightness * saturation) + saturation;
            modulator_not_two = lightness + (lightness * saturation) - saturation;
        }
        else
        {
            // For l 0.5 and s 1 this gives 1 and 0, and the second modulator again equals 2l minus
            // the first.
            modulator_not_one = lightness + (lightness * saturation);
            modulator_not_two = lightness - (lightness * saturation);
        }

        // determine the range, from 0 to 5
        range = (int)Math.Floor(hue / 60f);

        // if the range is 5, its range should be 0, since 360 degrees = 0 degrees, red
        if (300f <= hue)
            hue -= 360f;

        // get the category, should be in the range of 0 to 1
        hue /= 60f;

        // adjust the category to get the offset
        hue -= 2f * (float)Math.Floor(((range + 1f) % 6f) / 2f);

        // local variable, tertiary modulator
        float modulator_not;

        // determine the tertiary modulator
        if (0 == range % 2)
        {
            // In even ranges the offset runs from 0 up to 1, so the middle channel rises from the
            // second modulator toward the first.
            modulator_not = hue * (modulator_not_one - modulator_not_two) + modulator_not_two;
        }
        else
        {
            // In odd ranges the offset runs from -1 to 0, so the middle channel falls from the
            // first modulator to the second. Hue 330 at full saturation and half lightness gives
            // an offset of -0.5 and a middle value of 0.5.
            modulator_not = modulator_not_two - hue * (modulator_not_one - modulator_not_two);
        }

        // assign the colors
        red = Convert.ToInt32(modulator_not_one * 255);
        // Convert.ToInt32 rounds halves to even, so 0.5 * 255 = 127.5 becomes 128.
        green = Convert.ToInt32(modulator_not * 255);
        blue = Convert.ToInt32(modulator_not_two * 255);

        // return the created color
        switch (range)
        {
            // Each case places the maximum, middle and minimum values in the channel order of its
            // 60 degree sector. Hue 360 gives range 6, which takes the default case and, with the
            // offset reduced to 0, yields (first, second, second), pure red at full saturation.
            case 1:
                return Color.FromArgb(alpha, green, red, blue);
            case 2:
                return Color.FromArgb(alpha, blue, red, green);
            case 3:
                return Color.FromArgb(alpha, blue, green, red);
            case 4:
                return Color.FromArgb(alpha, green, blue, red);
            case 5:
                return Color.FromArgb(alpha, red, blue, green);
            default:
                return Color.FromArgb(alpha, red, green, blue);
        }
    }
}

/// <summary>
/// Holds the two thresholds set by ParseDefaults. Both stay 0 when the JSON cannot be parsed at
/// all.
/// </summary>
internal sealed class DefaultValues
{
    public float NoiseThreshold;

    public float FlickerThreshold;
}
