/*
 * Writes formatted log lines to the process console, coloured by level. One shared instance is
 * created lazily with double-checked locking, and writes are serialized so that setting the
 * colour, writing and resetting it cannot interleave between threads.
 */
using System;

namespace Fenvavo.Utils
{
    // 单例
    public class ConsoleAppender : TextAppender
    {
        static private ConsoleAppender _instance;
        static public ConsoleAppender Instance
        {
            get {
                // The second check inside the lock stops two threads that both saw null from each
                // creating an instance.
                if (_instance == null) {
                    lock (_instanceLocker) {
                        if (_instance == null) {
                            _instance = new ConsoleAppender();
                        }
                    }
                }
                return _instance;
            }
        }

        private ConsoleAppender()
        { }

        public override void WriteText(string text, LogItem logItem)
        {
            // The console colour is process-wide state, so all three steps must stay under one
            // lock.
            lock (_locker) {
                Console.ForegroundColor = FormatConsoleColor(logItem.Level);
                Console.Out.WriteLine(text);
                // Resets to white rather than restoring whatever colour was set before.
                Console.ForegroundColor = ConsoleColor.White;
            }
        }

        public ConsoleColor FormatConsoleColor(LogLevel level)
        {
            switch (level) {
                case LogLevel.Debug:
                    return ConsoleColor.White;
                case LogLevel.Info:
                    return ConsoleColor.Green;
                case LogLevel.Warn:
                    return ConsoleColor.Yellow;
                case LogLevel.Error:
                    return ConsoleColor.Red;
                case LogLevel.Fatal:
                    return ConsoleColor.DarkRed;
                default:
                    return ConsoleColor.White;
            }
        }

        private object _locker = new object();

        private static object _instanceLocker = new object();
    }
}
