/*
 * Level and appender list shared by all Loggers of one name; Level defaults to Debug, so nothing
 * is filtered until it is set.
 */
using System.Collections.Generic;

namespace Fenvavo.Utils
{
    public class LoggerConfig
    {
        public LogLevel Level { get; set; }

        public List<Appender> Appenders { get; } = new List<Appender>();
    }
}
