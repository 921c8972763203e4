using System;
using System.Diagnostics;

namespace QuariNia.Utilities.ErrorLogUtils
{
    /// <summary>
    /// Writes caught errors to the trace listeners.
    /// </summary>
    public static class ErrorLogger
    {
        public static void LogError(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }
}
