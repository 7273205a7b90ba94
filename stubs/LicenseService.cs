// Stand-in for the client of the program's outside licence server, which can't be had.
// It always refuses: the synchronous answer is false and the callback gets a result that is not
// valid. Nothing (no key, setting, date or machine id) makes it accept.
using System.Threading;

public static class LicenseService
{
    public delegate void LicenseCallback(LicenseResult result);

    public sealed class LicenseResult
    {
        public bool IsValid;
    }

    public static bool Activate(string key, bool flag, string machineId, LicenseCallback callback)
    {
        LicenseResult result = new LicenseResult();
        result.IsValid = false;
        if (callback != null)
        {
            // The real client answers from its own thread.
            ThreadPool.QueueUserWorkItem(delegate { callback(result); });
        }

        return false;
    }
}
