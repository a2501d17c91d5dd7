using System;
using System.Diagnostics;

namespace Encore.Logger
{
    /// <summary>Writes the program's errors to the trace listeners.</summary>
    public static class Log
    {
        public static void LogError(string message, Exception ex, Type declaringType)
        {
            Trace.TraceError("{0}: {1} {2}", declaringType, message, ex);
        }
    }
}
