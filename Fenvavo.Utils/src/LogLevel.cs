/*
 * Ordered severities compared numerically by loggers and appenders; Off is above every real level,
 * so setting it filters everything.
 */
namespace Fenvavo.Utils
{
    public enum LogLevel
    {
        Debug = 0,
        Info  = 1,
        Warn  = 2,
        Error = 3,
        Fatal = 4,
        Off   = 5,
    }
}
