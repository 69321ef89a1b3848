/*
 * One log record plus a per-item cache of its formatted text, so appenders sharing a formatter
 * format each item only once.
 */
using System;
using System.Collections.Generic;

namespace Fenvavo.Utils
{
    public class LogItem
    {
        public LogLevel Level { get; set; }
        public DateTime Time { get; set; }
        public string Tag { get; set; }
        public string Message { get; set; }
        public int ThreadId { get; set; }

        private string _defaultFormaterTextCache;
        private Dictionary<TextLogFormatter, string> _customFormattedTextCache;

        public string ToFormattedText(TextLogFormatter formatter)
        {
            // Output of the default formatter is always cached, since every appender uses it
            // unless told otherwise.
            if (formatter == DefaultTextLogFormatter.Instance) {
                if (_defaultFormaterTextCache == null) {
                    _defaultFormaterTextCache = formatter.Format(this);
                }
                return _defaultFormaterTextCache;
            }

            // A formatter used by at most one appender would gain nothing from the cache, so its
            // text is built without being stored.
            if (formatter.RefCount <= 1) {
                return formatter.Format(this);
            }

            if (_customFormattedTextCache == null) {
                _customFormattedTextCache = new Dictionary<TextLogFormatter, string>();
            }
            // The cache is keyed by formatter instance; e.g. two file appenders sharing one custom
            // formatter format each item once.
            if (_customFormattedTextCache.ContainsKey(formatter)) {
                return _customFormattedTextCache[formatter];
            }
            else {
                string text = formatter.Format(this);
                _customFormattedTextCache[formatter] = text;
                return text;
            }
        }
    }
}
