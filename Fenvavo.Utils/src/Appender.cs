/*
 * Base of every log output: the background writer passes an item to Write only when the item's
 * level is at least Level.
 */
namespace Fenvavo.Utils
{
    public abstract class Appender
    {
        public LogLevel Level { get; set; }

        public abstract void Write(LogItem logItem);
    }
}
