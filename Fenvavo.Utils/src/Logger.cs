/*
 * Lightweight handle that adds a fixed tag to every item it writes into a shared LoggerImpl.
 * Configuration methods change that shared LoggerImpl, so they affect every Logger of the same
 * name. All methods return this for chaining, e.g.
 * GetLogger("net").SetLevel(LogLevel.Info).AddAppender(ConsoleAppender.Instance).
 */
namespace Fenvavo.Utils
{
    public class Logger
    {
        private LoggerImpl _impl;
        private string _tag;

        /// <summary>
        /// Replacing Config swaps the level and appender list for every Logger sharing this name.
        /// </summary>
        public LoggerConfig Config 
        {
            get {
                return _impl.Config;
            }
            set {
                _impl.Config = value;
            }
        }

        internal Logger(LoggerImpl impl, string tag)
        {
            _impl = impl;
            _tag = tag;
        }

        public Logger AddAppender(Appender appender)
        {
            // Appenders receive items on the background writer thread, not on the thread that
            // logs. The list is locked because that thread copies it under the same lock.
            var appenders = _impl.Config.Appenders;
            lock (appenders) {
                appenders.Add(appender);
            }
            return this;
        }

        public Logger SetLevel(LogLevel level)
        {
            // Items below this level are dropped at the call site, before they are queued.
            _impl.Config.Level = level;
            return this;
        }

        public Logger Debug(string msg)
        {
            return Log(LogLevel.Debug, msg);
        }

        public Logger Debug(string fmt, params object [] args)
        {
            return Log(LogLevel.Debug, fmt, args);
        }

        public Logger Info(string msg)
        {
            return Log(LogLevel.Info, msg);
        }

        public Logger Info(string fmt, params object [] args)
        {
            return Log(LogLevel.Info, fmt, args);
        }

        public Logger Warn(string msg)
        {
            return Log(LogLevel.Warn, msg);
        }

        public Logger Warn(string fmt, params object [] args)
        {
            return Log(LogLevel.Warn, fmt, args);
        }

        public Logger Error(string msg)
        {
            return Log(LogLevel.Error, msg);
        }

        public Logger Error(string fmt, params object [] args)
        {
            return Log(LogLevel.Error, fmt, args);
        }

        public Logger Fatal(string msg)
        {
            return Log(LogLevel.Fatal, msg);
        }

        public Logger Fatal(string fmt, params object [] args)
        {
            return Log(LogLevel.Fatal, fmt, args);
        }

        public Logger Log(LogLevel level, string msg)
        {
            // Queues the item and returns at once; the actual writing happens later on the
            // background thread.
            _impl.Write(level, _tag, msg);
            return this;
        }

        public Logger Log(LogLevel level, string fmt, params object[] args)
        {
            // The text is formatted on the caller's thread even if its level is later filtered
            // out; a fmt whose placeholders do not match args throws FormatException here.
            return Log(level, string.Format(fmt, args));
        }
    }
}
