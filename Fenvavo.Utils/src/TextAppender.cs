/*
 * Turns each item into text with the chosen formatter, which defaults to the shared
 * DefaultTextLogFormatter, and hands it to WriteText.
 */
namespace Fenvavo.Utils
{
    public abstract class TextAppender : Appender
    {
        public TextLogFormatter Formatter 
        {
            get {
                return _formatter;
            }
            set {
                // The shared default formatter is never counted; custom formatters track how many
                // appenders use them, which LogItem reads to decide whether caching their text
                // pays off.
                if (_formatter != null 
                    && _formatter != DefaultTextLogFormatter.Instance) 
                {
                    _formatter.RefCount--;
                }
                _formatter = value;
                if (_formatter != DefaultTextLogFormatter.Instance)
                    _formatter.RefCount++;
            }
        }
        public override void Write(LogItem logItem)
        {
            WriteText(logItem.ToFormattedText(Formatter), logItem);
        }

        public abstract void WriteText(string text, LogItem logItem);

        private TextLogFormatter _formatter = DefaultTextLogFormatter.Instance;
    }
}
