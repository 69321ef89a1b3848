/*
 * Central logging hub: named loggers are created on demand, and all of their items are written by
 * one background task, so appenders such as files are never written from two threads at once.
 * Logger calls enqueue into a LoggerImpl and pulse _syncWrite. The worker wakes, collects every
 * LoggerImpl with queued items under the hub lock, and drains them outside it.
 * WaitForWriteComplete lets a caller block until the worker finds all queues empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Fenvavo.Utils
{
    public class Log
    {
        static private Log _instance;
        static private readonly object _instanceLocker = new object();

        static private Log Instance {
            get {
                if (_instance == null) {
                    lock (_instanceLocker) {
                        if (_instance == null) {
                            _instance = new Log();
                        }
                    }
                }
                return _instance;
            }
        }

        public static readonly string TAG_FUNCTION_NAME = "@FunctionName";

        /// <summary>
        /// Non-null only while WaitForWriteComplete is waiting; the worker pulses it once it finds
        /// nothing left to write.
        /// </summary>
        private object _syncWriteComplete;

        /// <summary>
        /// Per logger name: the shared queue and config object, its untagged Logger, and the tagged
        /// Loggers created with cache set.
        /// </summary>
        class LoggerWrapper
        {
            public LoggerImpl impl;
            public Logger defaultLogger;
            public Dictionary<string, Logger> tagLoggers;
        }

        /// <summary>
        /// Keyed by logger name, with null mapped to the empty name; guarded by locking the Log
        /// instance itself.
        /// </summary>
        private Dictionary<string, LoggerWrapper> _loggers= new Dictionary<string, LoggerWrapper>();

        private object _syncWrite = new object();

        /// <summary>
        /// The worker is a never-ending loop on a pool task, started once together with the
        /// singleton.
        /// </summary>
        private Log()
        {
            // 启动一个单一的线程，进行统一的写入，避免多个线程竞争写入同一个文件
            Task.Factory.StartNew(WorkingThread);
        }

        /// <summary>
        /// All Loggers of one name share one LoggerImpl, so level and appenders set through any of
        /// them apply to all; the tag only labels items.
        /// </summary>
        public static Logger GetLogger(string loggerName = null, string tag = null, bool cache = false)
        {
            if (loggerName == null) loggerName = "";

            // 当tag指定为TAG_FUNCTION_NAME时,使用当前函数名作为tag
            if (TAG_FUNCTION_NAME.Equals(tag)) {
                // Called from here, frame 2 is the caller of GetLogger; e.g. a call made inside
                // Foo.Bar yields the tag Foo.Bar.
                tag = GetTagFunctionName();
            }

            // 获得日志器实现对象
            var log = Instance;
            LoggerWrapper loggerWrapper = null;
            // Locking the hub instance matches the lock the worker takes while it scans _loggers.
            lock (log) {
                if (log._loggers.ContainsKey(loggerName)) {
                    loggerWrapper = log._loggers[loggerName];
                }
                else {
                    var logger = new LoggerImpl(log.OnNewLogItem);
                    loggerWrapper = new LoggerWrapper() {
                        impl = logger,
                        defaultLogger = new Logger(logger, null)
                    };
                    log._loggers[loggerName] = loggerWrapper;
                }
            }

            // 无tag,返回默认的日志器
            if (String.IsNullOrWhiteSpace(tag)) {
                return loggerWrapper.defaultLogger; 
            }

            // 有tag,不缓存，直接构建
            if (!cache) {
                 // Uncached tagged loggers are cheap wrappers, and a new one is built on each
                 // call.
                 return new Logger(loggerWrapper.impl, tag);
            }

            // 有tag,缓存，从缓存中获取，若无，则构建并缓存
            lock (loggerWrapper) {
                if (loggerWrapper.tagLoggers == null) {
                    loggerWrapper.tagLoggers = new Dictionary<string, Logger>();
                }
                if (loggerWrapper.tagLoggers.ContainsKey(tag)) {
                    return loggerWrapper.tagLoggers[tag];
                }
                else {
                    var logger = new Logger(loggerWrapper.impl, tag);
                    loggerWrapper.tagLoggers[tag] = logger;
                    return logger;
                }
            }
        }

        public static Logger GetDefaultLogger(string tag = null)
        {
            if (TAG_FUNCTION_NAME.Equals(tag)) {
                // Resolved here so the tag names this method's caller rather than GetDefaultLogger
                // itself.
                tag = GetTagFunctionName();
            }

            return GetLogger(tag: tag);
        }

        private void OnNewLogItem(LoggerImpl logger)
        {
            // Pulse requires holding the monitor. If the worker is busy writing rather than
            // waiting, the pulse is lost, but the worker rescans every queue before it waits
            // again.
            lock (_syncWrite) {
                Monitor.Pulse(_syncWrite);
            }
        }

        private void WorkingThread()
        {
           while (true) {
                List<LoggerImpl> loggerList;

                lock (_syncWrite) {

                    // Inner loop: scan, and if nothing is queued, wait for a pulse and scan again.
                    while (true) {

                        lock (this) {
                            // 获得含日志的日志器列表
                            loggerList = new List<LoggerImpl>();
                            foreach (var loggerWrapper in _loggers.Values) {
                                if (!loggerWrapper.impl.IsQueueEmpty()) {
                                    loggerList.Add(loggerWrapper.impl);
                                }
                            }
                        }

                        if (loggerList.Count > 0) break;

                        // 没有
                        if (_syncWriteComplete != null) {
                            // Every queue is empty here, so a caller blocked in
                            // WaitForWriteComplete is released.
                            lock (_syncWriteComplete) {
                                Monitor.Pulse(_syncWriteComplete);
                            }
                        }
                        // Wait releases _syncWrite so writers and WaitForWriteComplete can pulse,
                        // and reacquires it before the next scan.
                        Monitor.Wait(_syncWrite);
                    }
                }

                // Writing happens outside _syncWrite, so producers block only briefly while an
                // item is enqueued and signalled.
                foreach (var logger in loggerList) {
                    logger.WriteToAppenders();
                }
            }
        }

        // 在所有日志写完后程序退出
        public static void WaitForWriteComplete()
        {
            if (_instance == null) return;

            // The completion object is created and the worker pulsed under _syncWrite. Entering
            // its monitor before leaving _syncWrite means the worker cannot pulse it until this
            // thread is already waiting.
            lock (_instance._syncWrite) {
                _instance._syncWriteComplete = new object();
                Monitor.Pulse(_instance._syncWrite);
                Monitor.Enter(_instance._syncWriteComplete);
            }

            // Wait releases _syncWriteComplete and returns once the worker has pulsed it with
            // every queue empty.
            Monitor.Wait(_instance._syncWriteComplete);

            // Exit releases the monitor that Wait reacquired, and clearing the field stops further
            // pulses.
            lock (_instance._syncWrite) {
                Monitor.Exit(_instance._syncWriteComplete);
                _instance._syncWriteComplete = null;
            }
        }

        private static string GetTagFunctionName()
        {
            // Frame 2 skips this method and its direct caller.
            StackFrame frame = new StackFrame(2);
            MethodBase method = frame.GetMethod();

            return $"{method.DeclaringType.Name}.{method.Name}";
        }
    }
}
