using System.Diagnostics;

namespace psabackupcommon
{
    /// <summary>
    /// Reports broken expectations without stopping the process.
    /// </summary>
    public static class Diagnostics
    {
        public static void Assert(bool condition, string message)
        {
            if (!condition)
                Trace.TraceError(message);
        }
    }
}
