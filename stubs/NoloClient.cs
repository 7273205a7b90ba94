// Stand-in for the NOLO client library (the NOLO SDK's native NoloClientLib), only the calls the
// program makes. Plain device stand-in: no NOLO server or tracker is present, so the server does
// not start, the ZeroMQ link does not open and no callback is ever called.
using System;

namespace NOLO
{
    public static class NoloClientLib
    {
        public static bool StartNoloServer(string path)
        {
            return false;
        }

        public static bool OpenNoloZeroMQ()
        {
            return false;
        }

        public static void CloseNoloZeroMQ()
        {
        }

        public static void RegisterCallBack(CallBackType type, IntPtr callback)
        {
        }

        public static void TriggerHapticPulse(NoloDeviceType device, int intensity)
        {
        }
    }
}
