/*
 * Formats an item as one line: timestamp with milliseconds, level padded to five characters,
 * optional thread id and tag, then the message. For example, a Warn item from thread 10 tagged Net
 * gives the timestamp, then WARN  - [0000000A][Net] and the message after a space. The shared
 * Instance is the default for every TextAppender.
 */
using System.Text;

namespace Fenvavo.Utils
{
    public class DefaultTextLogFormatter : TextLogFormatter
    {
        static private DefaultTextLogFormatter _instance = new DefaultTextLogFormatter();
        static public DefaultTextLogFormatter Instance
        {
            get {
                return _instance;
            }
        }

        public bool IsEnableOutputThreadId { get; set; } = true;

        public DefaultTextLogFormatter()
        { }

        public override string Format(LogItem item)
        {
            var sb = new StringBuilder();
            sb.Append(item.Time.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(" ");
            sb.Append(item.Level.ToString().ToUpper().PadRight(5)).Append(" - ");

            if (IsEnableOutputThreadId) {
                sb.AppendFormat("[{0:X8}]", item.ThreadId);
            }

            if (item.Tag != null) {
                sb.Append("[").Append(item.Tag).Append("]");
            }

            sb.Append(" ");
            sb.Append(item.Message);

            return sb.ToString();
        }
    }
}
