/*
 * Static helpers shared across the program. They cover a log file opened on first use under the
 * user's documents folder, and WMI lookups of processes, processors, video controllers and USB
 * hubs. They also launch external programs with captured output and a timeout, and send HTTP GET
 * and POST requests with an optional certificate check. Further helpers derive a machine id,
 * compare version strings, parse JSON into distortion, FOV and FreePIE mapping settings, convert
 * quaternions to Euler angles and build a Color from AHSB values. log is the shared sink,
 * installDriver runs through executeProgram, and the JSON parsers report failures through a ref
 * string rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Net;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Management;
using System.Threading;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using BelnoTro.driver;
using System.Numerics;

namespace BelnoTro.utils
{
    /// <summary>
    /// Every member is static; the only state kept between calls is the log writer and the two
    /// public flags.
    /// </summary>
    public class GarvadexUtils
    {
        /// <summary>
        /// Stays null until the first log call opens it through initLog. If opening fails it stays
        /// null, so every later log call tries to open it again.
        /// </summary>
        private static StreamWriter logFile = null;

        public static bool debugMode = true;
        public static bool extraInfo = false;

        /// <summary>
        /// Builds &lt;Personal&gt;\BelnoTro\belnoTro.log and creates the folder if it is missing.
        /// new StreamWriter(path) overwrites an existing file, so each run starts a fresh log. Any
        /// failure is swallowed and leaves logFile null.
        /// </summary>
        private static void initLog()
        {
            try
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BelnoTro", "belnoTro.log");
                FileInfo fi = new FileInfo(path);
                if (!fi.Directory.Exists)
                    fi.Directory.Create();
                logFile = new StreamWriter(path);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each message is written with the local time in front of it; a given exception follows on
        /// its own lines through its ToString. Flushing after every message keeps the file current
        /// if the process ends abruptly. Write errors, including a null writer after a failed open,
        /// are swallowed, so callers never see an exception from logging.
        /// </summary>
        internal static void log(string msg, Exception e = null)
        {
            if(logFile == null)
            {
                initLog();
            }
            try
            {
                logFile.WriteLine(DateTime.Now.ToString() + " " + msg);
                if (e != null)
                    logFile.WriteLine(e);
                logFile.Flush();                
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the text after the first line that starts with "property=". For example, the
        /// line "mode=2" with property "mode" gives "2". Returns null when no line matches. The
        /// match is case-sensitive and anchored at the line start, so leading spaces prevent it.
        /// File read errors propagate to the caller.
        /// </summary>
        public static string findPresetProperty(string filePath, string property)
        {
            var lines = System.IO.File.ReadAllLines(filePath);
            foreach (string line in lines)
            {
                if (line.StartsWith(property + "="))
                    return line.Substring(property.Length + 1);
            }
            return null;
        }

        /// <summary>
        /// Scans Win32_Process rows for an ExecutablePath that starts with path, as a
        /// case-sensitive prefix, so a folder path matches any program under it. It then looks up
        /// the Process with the same id in a Process.GetProcesses snapshot. Returns the first
        /// match, or null if nothing matches.
        /// </summary>
        public static Process findProcess(string path)
        {
            var dbq = "SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process";
            using (var searcher = new ManagementObjectSearcher(dbq))
            using (var results = searcher.Get())
            {
                var processes = Process.GetProcesses();
                foreach (ManagementObject mo in results)
                {
                    if (mo["ExecutablePath"] != null && mo["ExecutablePath"].ToString().StartsWith(path))
                    {
                        foreach (Process p in processes)
                        {
                            // WMI returns ProcessId boxed as a uint, so it is unboxed to uint
                            // before the conversion to int; a direct (int) unbox would throw.
                            if (p.Id == (int)(uint)mo["ProcessId"])
                                return p;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// True when findProcess finds any process whose executable path starts with path.
        /// </summary>
        public static bool isProcessRunning(string path)
        { 
            return !(findProcess(path) == null);
        }

        /// <summary>
        /// Runs path with no window and stdout captured, appending the output or an error message
        /// to strResult when one is given. Returns the exit code on success. Returns -1 on timeout,
        /// on an exception, when the process is still running after the wait, and always for .url
        /// and .lnk files. With thread=true the run happens on a helper thread and the caller waits
        /// at most about seven seconds.
        /// </summary>
        public static int executeProgram(string path, string parameters = null, StringBuilder strResult = null, bool thread = true)
        {
            try
            {
                // Shortcut files are started directly through Process.Start(path) without waiting
                // or capturing output; control then falls through to the final return -1.
                if (path.EndsWith(".url") || path.EndsWith(".lnk"))
                {
                    Process.Start(path);
                }
                else
                {
                    ThreadStart starter = null;
                    string output = "n/a";
                    Process p = new Process();
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.FileName = path;
                    if (parameters != null)
                    {
                        p.StartInfo.Arguments = parameters;
                    }
                    // Redirecting stdout only works with UseShellExecute set to false above.
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;

                    // Local function used by the threaded path. It writes output and strResult
                    // through its closure, so the caller sees them once the thread ends. ReadToEnd
                    // blocks until the child closes stdout, and WaitForExit then allows up to 6
                    // more seconds.
                    void execute()
                    {
                        try
                        {
                            p.Start();
                            output = p.StandardOutput.ReadToEnd();
                            p.WaitForExit(6000);
                        }
                        catch (Exception exc)
                        {
                            output = exc.Message + " " + output;
                        }
                        if (strResult != null)
                        {
                            strResult.Append(output);
                        }
                    }

                    // The non-threaded path repeats execute's body inline, so the caller blocks
                    // until the child closes stdout, with no overall time limit.
                    if (!thread)
                    {
                        try
                        {
                            p.Start();
                            output = p.StandardOutput.ReadToEnd();
                            p.WaitForExit(6000);
                        }
                        catch (Exception exc)
                        {
                            output = exc.Message + " " + output;
                        }
                        if (strResult != null)
                        {
                            strResult.Append(output);
                        }
                    }
                    else
                    {
                        if(starter == null) starter = new ThreadStart(execute);
                        Thread t = new Thread(starter);
                        t.Start();

                        // Waits in one-second joins. retry is checked at 0 through 6 before the
                        // condition fails, so there are at most seven joins, about 7 seconds,
                        // before the run counts as hung.
                        int retry = 0;
                        while (t.IsAlive && retry++ <= 6)
                        {
                            t.Join(1000);
                        }
                        // On timeout the helper thread is stopped and the child killed, and the
                        // message tells strResult readers why. If one of these calls throws, the
                        // outer catch appends its message and -1 is still returned.
                        if (t.IsAlive)
                        {
                            t.Abort();
                            t.Interrupt();
                            p.Kill();
                            if (strResult != null)
                            {
                                strResult.Append("Operation took too long. Aborted");
                            }
                            return -1;
                        }
                    }

                    // The exit code is read only after the process has exited. If Start failed,
                    // HasExited throws, and the outer catch records the message and returns -1.
                    if(p.HasExited)
                    {
                        return p.ExitCode;
                    }
                }
            }
            catch (Exception e)
            {
                if (strResult != null)
                {
                    strResult.Append(e.Message);
                }
            }
            return -1;
        }     
        
        /// <summary>
        /// Splits at the first " -". For example, "C:\app.exe -a -b" gives ["C:\app.exe", " -a
        /// -b"], and the parameter part keeps its leading space. Without " -", the whole string is
        /// the path and the second element is null.
        /// </summary>
        public static string[] splitPathParameters(string path)
        {
            string[] result = new string[2];

            if(path.Contains(" -"))
            {
                int pathEnd = path.IndexOf(" -");

                String pathBeg = path.Substring(0, pathEnd);
                String pathParam = path.Substring(pathEnd, path.Length - pathEnd);

                result[0] = pathBeg;
                result[1] = pathParam;
                return result;
            }
            result[0] = path;
            result[1] = null;
            return result;
        }        

        public static int installDriver(StringBuilder strResult = null)
        {
            // The relative path is appended directly to the application base directory. The run
            // uses executeProgram's threaded, time-limited path.
            return GarvadexUtils.executeProgram(AppDomain.CurrentDomain.BaseDirectory + "ext\\InstallDriver.exe", null, strResult, true);            
        }
               
        /// <summary>
        /// Sends postData as a UTF-8, form-urlencoded POST and returns the response body as a
        /// string. For https URLs a validation callback decides whether to accept the server. It
        /// accepts when the certificate's hash string equals an entry in certHash, or when the
        /// chain validated with no errors and the subject or name ends with an entry. Network and
        /// HTTP errors propagate to the caller.
        /// </summary>
        public static string postRequest(string url, string postData, string[] certHash)
        {
            WebRequest req = WebRequest.Create(url);

            RemoteCertificateValidationCallback RemoteCertificateValidationCallback = null;

            if (url.StartsWith("https"))
            {
                if (RemoteCertificateValidationCallback == null)
                {
                    RemoteCertificateValidationCallback = delegate (object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    {
                        Boolean isOk = false;
                        // Any exception in here, such as a null certHash, leaves isOk false, so
                        // the connection is rejected.
                        try
                        {
                            foreach (string hash in certHash)
                            {
                                // The hash comparison is an exact string match, so an entry must
                                // use the same format and letter case as GetCertHashString
                                // returns.
                                if (certification.GetCertHashString() == hash
                                    || (sslPolicyErrors == SslPolicyErrors.None && (certification.Subject.EndsWith(hash) || certification.GetName().EndsWith(hash))))
                                {
                                    isOk = true;
                                    break;
                                }
                            }

                        }
                        catch (Exception)
                        {

                        }
                        return isOk;
                    };
                }
                // HttpWebRequest takes a per-request callback. For any other WebRequest type the
                // process-wide ServicePointManager callback is replaced, which also affects every
                // later request in the process.
                HttpWebRequest httpReq = req as HttpWebRequest;
                if (httpReq != null)
                {
                    httpReq.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;
                }
                else
                {
                    ServicePointManager.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;
                }
            }

            req.Method = "POST";
            byte[] sentData = Encoding.UTF8.GetBytes(postData);
            req.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must be the byte count rather than the string length, because UTF-8
            // can use several bytes per character. It has to be set before GetRequestStream.
            req.ContentLength = sentData.Length;

            Stream sendStream = req.GetRequestStream();
            sendStream.Write(sentData, 0, sentData.Length);
            sendStream.Close();

            WebResponse res = req.GetResponse();
            Stream ReceiveStream = res.GetResponseStream();
            StreamReader sr = new StreamReader(ReceiveStream);

            string result = sr.ReadToEnd();

            sr.Close();
            ReceiveStream.Close();
            res.Close();

            return result;
        }

        /// <summary>
        /// Plain GET that returns the body as a string. No callback is installed here, so HTTPS
        /// uses default validation unless postRequest has set the process-wide one.
        /// </summary>
        public static string getRequest(string url)
        {
            WebRequest req = WebRequest.Create(url);

            WebResponse res = req.GetResponse();
            Stream ReceiveStream = res.GetResponseStream();
            StreamReader sr = new StreamReader(ReceiveStream);

            string result = sr.ReadToEnd();

            sr.Close();
            ReceiveStream.Close();
            res.Close();

            return result;
        }

        /// <summary>
        /// Version 1 returns the Windows MachineGuid from HKLM\SOFTWARE\Microsoft\Cryptography. It
        /// tries the 64-bit registry view first and the 32-bit view second. If both are empty or
        /// reading fails, it logs the problem and falls back to version 0. Every other version
        /// derives a numeric id from hash codes of the processor IDs and of the first Ethernet
        /// adapter's MAC address.
        /// </summary>
        internal static string getUniqueId(int version)
        {
            string id = "";

            switch (version)
            {
                case 1:
                    try
                    {
                        using (RegistryKey localMachine_64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                        using (RegistryKey rk_64 = localMachine_64.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", RegistryKeyPermissionCheck.ReadSubTree))
                        {
                            if (rk_64 != null)
                            {
                                Object o = rk_64.GetValue("MachineGuid");
                                if (o != null)
                                {
                                    id = o.ToString();
                                }
                            }
                        }
                        if (String.IsNullOrWhiteSpace(id))
                        {
                            log("No x64id");
                            using (RegistryKey localMachine_32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                            using (RegistryKey rk_32 = localMachine_32.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", RegistryKeyPermissionCheck.ReadSubTree))
                            {
                                if (rk_32 != null)
                                {
                                    Object o = rk_32.GetValue("MachineGuid");
                                    if (o != null)
                                    {
                                        id = o.ToString();
                                    }
                                }
                            }
                        }
                        if (String.IsNullOrWhiteSpace(id))
                        {
                            // Throwing sends the empty case into the same catch as registry
                            // errors, so both end in the version 0 fallback.
                            throw new Exception("No guid");
                        }
                    }
                    catch (Exception e)
                    {
                        log("Could not obtain id v1 " + e.Message);
                        id = GarvadexUtils.getUniqueId(0);
                    }
                    break;
                default:

                    // int hash codes are summed into a long, and Math.Abs makes the final text
                    // non-negative. For example, hashes 1000 and -3000 plus a MAC hash of 500 give
                    // -1500, which becomes "1500".
                    long code = 0;
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                    ManagementObjectCollection managCollec = searcher.Get();
                    foreach (ManagementObject managObj in managCollec)
                    {
                        try
                        {
                            // A processor counts only when ProcessorID is present and Revision is
                            // non-empty. A null Revision throws in ToString and lands in the
                            // catch, which adds the constant 42 instead.
                            if (managObj["ProcessorID"] != null && !String.IsNullOrEmpty(managObj["Revision"].ToString().Trim()))
                            {
                                code += managObj["ProcessorID"].ToString().Trim().GetHashCode();
                            }
                        }
                        catch (Exception)
                        {
                            code += 42;
                        }

                    }

                    try
                    {
                        // Only the first adapter of Ethernet type contributes. Without one nothing
                        // is added; if enumeration throws, the constant 666 is added.
                        foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                        {
                            if (ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                            {
                                code += ni.GetPhysicalAddress().ToString().GetHashCode();
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        code += 666;
                    }

                    id = Math.Abs(code).ToString();
                    break;
            }
           
            
            return id;
        }

        /// <summary>
        /// Strips everything except digits and dots, then compares the dot-separated parts left to
        /// right. For example, "v1.10" against "1.9" gives 1 = 1, then 10 &gt; 9, so true. A
        /// missing local part counts as 0, so "1.2.1" is newer than "1.2". Local parts beyond the
        /// fetched length are never read, so "1.2" against "1.2.1" is false. Equal versions give
        /// false.
        /// </summary>
        internal static bool isNewerVersion(string fetchedVersion, string localVersion)
        {
            try
            {
                fetchedVersion = fetchedVersion.Trim();
                localVersion = localVersion.Trim();

                if (String.IsNullOrWhiteSpace(fetchedVersion))
                    return false;

                fetchedVersion = Regex.Replace(fetchedVersion, @"[^0-9.]", "");
                string cleanLocalVersion = Regex.Replace(localVersion, @"[^0-9.]", "");

                string[] fv = fetchedVersion.Split('.');
                string[] lv = cleanLocalVersion.Split('.');


                for (int i = 0; i < fv.Length; i++)
                {
                    // The "0" prefix lets an empty part, as in "1..2", parse as 0. Parts are
                    // compared as floats, so "010" equals 10.
                    float f = float.Parse("0" + fv[i].Trim());
                    float l = float.Parse("0" + (i < lv.Length ? lv[i].Trim() : ""));
                    if (f > l)
                    {
                        return true;
                    }
                    else if (f < l)
                    {
                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                // After any exception, such as null input, the values as far as they were cleaned
                // are compared. If they are equal the method returns true; otherwise it logs the
                // failure and returns false.
                if (fetchedVersion != null && fetchedVersion.Equals(localVersion))
                    return true;

                log("Error parsing versions " + fetchedVersion + " vs " + localVersion + " " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Starts from a TDistortion built with the argument true and overwrites each field found
        /// in the JSON. Every assignment has its own catch, so a missing or non-numeric key leaves
        /// only that field unchanged. Only a failure of JObject.Parse reaches the outer catch,
        /// which puts a localized error in result; the object is still returned.
        /// </summary>
        internal static PhoneVR_host.TDistortion parseDistortionJson(string json, ref string result)
        {
            PhoneVR_host.TDistortion d = new PhoneVR_host.TDistortion(true);

            try
            {

                JObject resObject = JObject.Parse(json);

                try { d.DistortionScale = (float)resObject["DistortionScale"]; }
                catch { }
                try { d.ScaleFactor = (float)resObject["ScaleFactor"]; }
                catch { }
                try { d.WarpX = (float)resObject["WarpX"]; }
                catch { }
                try { d.WarpY = (float)resObject["WarpY"]; }
                catch { }
                try { d.WarpZ = (float)resObject["WarpZ"]; }
                catch { }
                try { d.WarpW = (float)resObject["WarpW"]; }
                catch { }
                try { d.LensCenterX = (float)resObject["LensCenterX"]; }
                catch { }
                try { d.LensCenterY = (float)resObject["LensCenterY"]; }
                catch { }
                try { d.ChromAbParamX = (float)resObject["ChromAbParamX"]; }
                catch { }
                try { d.ChromAbParamY = (float)resObject["ChromAbParamY"]; }
                catch { }
                try { d.ChromAbParamZ = (float)resObject["ChromAbParamZ"]; }
                catch { }
                try { d.ChromAbParamW = (float)resObject["ChromAbParamW"]; }
                catch { }
                try { d.AspectRatio = (float)resObject["AspectRatio"]; }
                catch { }
                try { d.AspectRatioCorrection = (bool)resObject["AspectRatioCorrection"]; }
                catch { }
            }
            catch (Exception e)
            {
                result = ui.Localisation.getText("errParsing", true) + " distortion " + e.Message;
            }
            return d;
        }

        /// <summary>
        /// A missing or invalid VerticalFov or HorizontalFov falls back to 0.36 or 0.18, each on
        /// its own. If the JSON itself fails to parse, both keep the values from new FOV() and
        /// result receives the error.
        /// </summary>
        internal static steamvr.FOV parseFovJson(string json, ref string result)
        {
            steamvr.FOV fov = new steamvr.FOV();
            try 
            {
                JObject resObject = JObject.Parse(json);
                try { fov.vertical = (float)resObject["VerticalFov"]; }
                catch { fov.vertical = 0.36f; }
                try { fov.horizontal = (float)resObject["HorizontalFov"]; }
                catch { fov.horizontal = 0.18f; }

                
            }
            catch (Exception e)
            {
                result = ui.Localisation.getText("errParsing", true) + " fov " + e.Message;
            }
            return fov;
        }

        /// <summary>
        /// Begins from defaultMapping and appends a summary to result, for example "FreePIE
        /// mapping: Head map: True Left map False". The head, left and right sections are each
        /// optional. An error in the left or right section is reported in result and keeps whatever
        /// was already assigned to that side. A bad head section or invalid JSON sets map to null
        /// and replaces result with the error text and the JSON.
        /// </summary>
        internal static processing.FreePieMapping parseFreePieMappingJson(string json, ref string result)
        {
            processing.FreePieMapping map = processing.FreePieMapping.defaultMapping();
            result += "FreePIE mapping:";
            try
            {
                JObject resObject = JObject.Parse(json);
                
                // JObject implements IDictionary<string, JToken>, which supplies ContainsKey for
                // the presence checks.
                IDictionary<string, JToken> dictObj = resObject;

                if (dictObj.ContainsKey("head"))
                {
                    map.head.rotInput = (int)resObject["head"]["rotIndex"];
                    map.head.posInput = (int)resObject["head"]["posIndex"];
                    map.head.enabled = (bool)resObject["head"]["enabled"];
                    map.head.posScale = (float)resObject["head"]["posScale"];
                    result += " Head map: " + map.head.enabled;
                }

                if (dictObj.ContainsKey("left"))
                {
                    try
                    {
                        map.left.rotInput = (int)resObject["left"]["rotIndex"];
                        map.left.posInput = (int)resObject["left"]["posIndex"];
                        // Unlike in the head section, posScale is optional here and defaults to 1.
                        // A missing rotIndex, posIndex or enabled makes the whole side fail.
                        try
                        {
                            map.left.posScale = (float)resObject["left"]["posScale"];
                        }
                        catch
                        { map.left.posScale = 1; }
                        map.left.enabled = (bool)resObject["left"]["enabled"];
                        map.left.map("square", (string)resObject["left"]["square"]);
                        map.left.map("triangle", (string)resObject["left"]["triangle"]);
                        map.left.map("cross", (string)resObject["left"]["cross"]);
                        map.left.map("circle", (string)resObject["left"]["circle"]);
                        map.left.map("move", (string)resObject["left"]["move"]);
                        map.left.map("ps", (string)resObject["left"]["ps"]);
                        map.left.map("start", (string)resObject["left"]["start"]);
                        map.left.map("select", (string)resObject["left"]["select"]);
                        result += " Left map " + map.left.enabled;
                    }
                    catch (Exception e)
                    {
                        // Only the left branch also shows the full exception through
                        // MainForm.userMessage.
                        MainForm.userMessage(e.ToString(), false);
                        result += " left parsing error " + e.Message;
                    }
                }
                if (dictObj.ContainsKey("right"))
                {
                    try
                    {
                        map.right.rotInput = (int)resObject["right"]["rotIndex"];
                        map.right.posInput = (int)resObject["right"]["posIndex"];
                        try
                        {
                            map.right.posScale = (float)resObject["right"]["posScale"];
                        }
                        catch
                        { map.right.posScale = 1; }
                        map.right.enabled = (bool)resObject["right"]["enabled"];
                        map.right.map("square", (string)resObject["right"]["square"]);
                        map.right.map("triangle", (string)resObject["right"]["triangle"]);
                        map.right.map("cross", (string)resObject["right"]["cross"]);
                        map.right.map("circle", (string)resObject["right"]["circle"]);
                        map.right.map("move", (string)resObject["right"]["move"]);
                        map.right.map("ps", (string)resObject["right"]["ps"]);
                        map.right.map("start", (string)resObject["right"]["start"]);
                        map.right.map("select", (string)resObject["right"]["select"]);
                        result += " Right map " + map.right.enabled;
                    }
                    catch (Exception e)
                    {
                        result += " right parsing error " + e.Message;
                    }
                }
            }
            catch (Exception e)
            {
                map = null;
                result = ui.Localisation.getText("errParsing", true) + " freepie " + e.Message + " " + json + " " + e;
            }
            return map;
        }
        
        /// <summary>
        /// Matches names case-insensitively. Enum.Parse also accepts numeric strings and throws for
        /// unknown names; the exception reaches the caller.
        /// </summary>
        public static T parseEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// True when any video controller's upper-cased Name contains "NVIDIA" or "GEFORCE". A WMI
        /// error or a null Name throws, is logged, and the method returns false.
        /// </summary>
        public static bool checkNVIDIAGPU()
        {
            bool result = false;

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_VideoController");

                foreach (ManagementObject obj in searcher.Get())
                {
                    string name = obj["Name"].ToString().ToUpperInvariant();
                    if (name.Contains("NVIDIA") || name.Contains("GEFORCE"))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                log("Failed nvidia check");
            }

            return result;
        }

        /// <summary>
        /// Builds one line per Win32_USBHub entry, in the form "Id: …, PNPId: …, Description: …";
        /// null properties become empty text. WMI errors propagate to the caller.
        /// </summary>
        public static List<string> getUSBDevices()
        {
            List<string> list = new List<string>();
            using (var searcher = new ManagementObjectSearcher("Select * From Win32_USBHub"))
            {
                var usbDevices = searcher.Get();

                foreach (var device in usbDevices)
                {
                    list.Add("Id: " + device.GetPropertyValue("DeviceID")+ ", PNPId: " + device.GetPropertyValue("PNPDeviceID") + ", Description: " + device.GetPropertyValue("Description"));
                }

                usbDevices.Dispose();
            }
            return list;
        }

        // Replaces property already existing in preset config list.

        public static void replaceProperty(List<string> list, string newProp)
        {
            // Applies only when newProp contains exactly one '=', so a value that itself contains
            // '=' is ignored. The first entry starting with "key=" is swapped in place at index i,
            // and nothing is added when the key is absent. The break right after the edit is
            // required, because the changed list would make the foreach enumerator throw on its
            // next step.
            string[] keyVal = newProp.Split('=');

            if (keyVal.Length == 2)
            {
                string key = keyVal[0];
                

                int i = 0;
                foreach (string prop in list)
                {
                    if (prop.StartsWith(key + "="))
                    {
                        list.Remove(prop);
                        list.Insert(i, newProp);
                        break;
                    }

                    i++;
                }
            }
        }        

        /// <summary>
        /// Degrees per radian (180/π) and radians per degree (π/180), as floats.
        /// </summary>
        public const float DEG = 57.29578f;
        public const float RAD = 0.017453292f;

        /// <summary>
        /// Returns (X, Y, Z) angles in radians from a quaternion whose fields are read as floats
        /// and combined in doubles.
        /// </summary>
        public static Vector3 toEulerPSVR(Quaternion q)
        {
            Vector3 angles = new Vector3();            

            // roll (x-axis rotation)
            double sqw = q.W * q.W;
            double sqy = q.Y * q.Y;
            double sqz = q.Z * q.Z;
            // The roll denominator uses the squares of Z and W, and X and Y come out negated. For
            // the identity (0,0,0,1) this gives X = -atan2(0, -1) = -π, Y = 0 and Z = 0. The pitch
            // argument goes to Asin unclamped, and Asin returns NaN outside [-1, 1].
            angles.X = -(float)Math.Atan2(2f * q.X * q.W + 2f * q.Y * q.Z, 1 - 2f * (sqz + sqw));

            // pitch (y-axis rotation)
            angles.Y = -(float)Math.Asin(2f * (q.X * q.Z - q.W * q.Y));

            // yaw (z-axis rotation)
            angles.Z = (float)Math.Atan2(2f * q.X * q.Y + 2f * q.Z * q.W, 1 - 2f * (sqy + sqz));

            return angles;
        }

        /// <summary>
        /// Roll, pitch and yaw for a quaternion with W as the scalar. Pitch is clamped to ±π/2 when
        /// |y| ≥ 1, so Asin never receives an out-of-range value. The result is returned as (pitch,
        /// roll, yaw), with X and Y swapped.
        /// </summary>
        public static Vector3 toEulerWMRPrev(Quaternion q)
        {
            // roll (x-axis rotation)
            var x = 2d * (q.W * q.X + q.Y * q.Z);
            var x2 = 1d - 2d * (q.X * q.X + q.Y * q.Y);
            var xr = (float)Math.Atan2(x, x2);

            // pitch (y-axis rotation)
            var y = 2d * (q.W * q.Y - q.Z * q.X);
            var yr = Math.Abs(y) >= 1d ? (float)(Math.Sign(y) * Math.PI / 2.0) : (float)Math.Asin(y);

            // yaw (z-axis rotation)
            var z = 2d * (q.W * q.Z + q.X * q.Y);
            var z2 = 1d - 2d * (q.Y * q.Y + q.Z * q.Z);
            var zr = (float)Math.Atan2(z, z2);

            return new Vector3(yr, xr, zr);
        }

        /// <summary>
        /// Normalizes first, then computes heading (v.Y), attitude (v.X) and bank (v.Z). The value
        /// test = xy + zw near ±0.5 marks gimbal lock, where heading comes from atan2(x, w) and
        /// bank is 0. The output is (-heading, bank, attitude).
        /// </summary>
        public static Vector3 toEulerWMR(Quaternion qi)
        {
            Quaternion q = Quaternion.Normalize(qi);
            Vector3 v = new Vector3();

            double sqw = q.W * q.W;
            double sqx = q.X * q.X;
            double sqy = q.Y * q.Y;
            double sqz = q.Z * q.Z;
            double unit = sqx + sqy + sqz + sqw; // if normalised is one, otherwise is correction factor
            double test = q.X * q.Y + q.Z * q.W;
            // For example, 90° about Z, (0, 0, 0.7071, 0.7071), gives test 0.5. That takes this
            // branch and returns (0, 0, π/2).
            if (test > 0.4999f * unit)
            { // singularity at north pole
                v.Y = 2f * (float)Math.Atan2(q.X, q.W);
                v.X = (float)Math.PI / 2;
                v.Z = 0;
                return new Vector3(-v.Y, v.Z, v.X);
            }
            if (test < -0.4999f * unit)
            { // singularity at south pole
                v.Y = -2f * (float)Math.Atan2(q.X, q.W);
                v.X = -(float)Math.PI / 2;
                v.Z = 0;
                return new Vector3(-v.Y, v.Z, v.X);
            }
            v.Y = (float)Math.Atan2(2f * q.Y * q.W - 2f * q.X * q.Z, sqx - sqy - sqz + sqw);
            v.X = (float)Math.Asin(2d * test / unit);
            v.Z = (float)Math.Atan2(2f * q.X * q.W - 2f * q.Y * q.Z, -sqx + sqy - sqz + sqw);

            return new Vector3(-v.Y, v.Z, v.X);
        }

        /// <summary>
        /// Creates a color out of alpha, hue, saturation and brightness.
        /// </summary>
        /// <returns>Color created out of AHSB values.</returns>
        /// <param name="a">Alpha value. Must be between 0 and 255.</param>
        /// <param name="h">Hue value. Must be between 0 and 360.</param>
        /// <param name="s">Saturation value. Must be between 0 and 1.</param>
        /// <param name="b">Brightness value. Must be between 0 and 1.</param>
        public static Color colorFromAhsb(Int32 a, Single h, Single s, Single b)
        {
            // An out-of-range argument returns opaque Black instead of throwing.
            if (0 > a || 255 < a)
            {
                return Color.Black;
            }
            if (0f > h || 360f < h)
            {
                return Color.Black;
            }
            if (0f > s || 1f < s)
            {
                return Color.Black;
            }
            if (0f > b || 1f < b)
            {
                return Color.Black;
            }

            // Zero saturation gives grey. For b = 0.5, every channel is Convert.ToInt32(127.5) =
            // 128, because the conversion rounds to even.
            if (0 == s)
            {
                return Color.FromArgb(a, Convert.ToInt32(b * 255), Convert.ToInt32(b * 255), Convert.ToInt32(b * 255));
            }

            Single fMax, fMid, fMin;
            // Lightness-style spread around b. For b = 0.75 and s = 1, fMax = 1 and fMin = 0.5.
            // For b = 0.5 and s = 1, fMax = 1 and fMin = 0.
            if (0.5 < b)
            {
                fMax = b - (b * s) + s;
                fMin = b + (b * s) - s;
            }
            else
            {
                fMax = b + (b * s);
                fMin = b - (b * s);
            }

            // The sextant is taken before h is shifted. For h = 360, iSextant is 6, h becomes 0,
            // and the default case yields pure red just as h = 0 does.
            Int32 iSextant = (Int32)Math.Floor(h / 60f);
            if (300f <= h)
            {
                h -= 360f;
            }
            h /= 60f;
            // This turns h into the signed distance used for the mid channel. For example, h = 90
            // gives sextant 1 and h = 1.5 - 2 = -0.5, so fMid = fMin + 0.5·(fMax - fMin). With s =
            // 1 and b = 0.5 that is Color (128, 255, 0).
            h -= 2f * (Single)Math.Floor(((iSextant + 1f) % 6f) / 2f);
            if (0 == iSextant % 2)
            {
                fMid = h * (fMax - fMin) + fMin;
            }
            else
            {
                fMid = fMin - h * (fMax - fMin);
            }

            Int32 iMax = Convert.ToInt32(fMax * 255);
            Int32 iMid = Convert.ToInt32(fMid * 255);
            Int32 iMin = Convert.ToInt32(fMin * 255);

            // Each sextant fixes which channel takes the max, mid and min values. Sextants 0 and 6
            // fall to the default, with red as max and green as mid.
            switch (iSextant)
            {
                case 1:
                    return Color.FromArgb(a, iMid, iMax, iMin);
                case 2:
                    return Color.FromArgb(a, iMin, iMax, iMid);
                case 3:
                    return Color.FromArgb(a, iMin, iMid, iMax);
                case 4:
                    return Color.FromArgb(a, iMid, iMin, iMax);
                case 5:
                    return Color.FromArgb(a, iMax, iMin, iMid);
                default:
                    return Color.FromArgb(a, iMax, iMid, iMin);
            }
        }
    }
}
