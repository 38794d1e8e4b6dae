/*
 * Log severity levels and a logger contract with one format string and one write method per level,
 * each tagged by a division name.
 */
using System;

namespace BestHTTP.Logger
{
    /// <summary>
    /// Byte values rise from All (0) to None (5) in severity order.
    /// </summary>
    public enum Loglevels : byte
    {
        All,
        Information,
        Warning,
        Error,
        Exception,
        None
    }

    public interface ILogger
    {
        Loglevels Level { get; set; }
        string FormatVerbose { get; set; }
        string FormatInfo { get; set; }
        string FormatWarn { get; set; }
        string FormatErr { get; set; }
        string FormatEx { get; set; }

        void Verbose(string division, string verb);
        void Information(string division, string info);
        void Warning(string division, string warn);
        void Error(string division, string err);
        void Exception(string division, string msg, Exception ex);
    }
}
