/*
 * Per-name queue between callers and the background writer. Write filters by the logger level,
 * stamps the item with time and thread id, enqueues it and calls back into the hub to wake the
 * worker. WriteToAppenders, run by the worker, drains the queue and hands each item to every
 * appender whose own level allows it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Fenvavo.Utils
{
    internal class LoggerImpl
    {
        public Action<LoggerImpl> _onNewLogItem;

        public LoggerConfig Config { get; set; } = new LoggerConfig();

        public Queue<LogItem> _queue = new Queue<LogItem>();

        public LoggerImpl(Action<LoggerImpl> onNewLogItem)
        {
            _onNewLogItem = onNewLogItem;
        }

        internal void Write(LogLevel level, string tag, string msg)
        {
            // Off is the highest level, so with Off every item is dropped.
            if (level < Config.Level) {
                return;
            }

            // Time and thread id are captured here on the caller's thread, because the writer runs
            // later on another thread.
            var logItem = new LogItem() {
                Time = DateTime.Now,
                Level = level,
                Message = msg,
                Tag = tag,
                ThreadId = Thread.CurrentThread.ManagedThreadId
            };

            lock (_queue) {
                _queue.Enqueue(logItem);
            }

            _onNewLogItem(this);
        }

        internal void WriteToAppenders()
        {
            while (true) {
                // The lock is held only for each dequeue, so callers can keep enqueueing while
                // appenders run.
                Monitor.Enter(_queue);
                if (_queue.Count == 0) {
                    Monitor.Exit(_queue);
                    break;
                }

                var logItem = _queue.Dequeue();
                Monitor.Exit(_queue);

                // The appenders are copied under the list's lock, which AddAppender also takes, so
                // an appender added meanwhile does not break this loop; it gets the next item.
                var appenderList = Config.Appenders;
                Appender[] appenders;
                lock (appenderList) {
                    appenders = appenderList.ToArray();
                }

                foreach (var appender in appenders) {
                    // Two filters apply, the logger level at enqueue and each appender's level
                    // here; e.g. a logger at Info with a Warn appender writes only Warn and above
                    // to it.
                    if (appender.Level <= logItem.Level) {
                        appender.Write(logItem);
                    }
                }
            }
        }

        internal bool IsQueueEmpty()
        {
            lock (_queue) {
                return _queue.Count == 0; 
            }
        }
    }
}
