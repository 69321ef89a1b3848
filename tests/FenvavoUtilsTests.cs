/*
 * Tests the logging utilities. Loggers are fetched by name from Log and given appenders and a
 * level; items are written on a separate thread, and Log.WaitForWriteComplete marks when output
 * can be checked. The second test uses ListAppender to hold that thread inside a Write call, then
 * checks that an appender added meanwhile gets only the items logged after it was added.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Fenvavo.Utils;
using Xunit;

namespace Tests
{
    public class FenvavoUtilsTests
    {
        [Fact]
        public void FileAppenderWritesLoggedLinesAtOrAboveLevel()
        {
            string path = Path.Combine(Path.GetTempPath(), "fenvavo_" + Path.GetRandomFileName() + ".log");
            // At level Info the Debug line is dropped, while Info and Error reach the file at the
            // random temp path.
            var logger = Log.GetLogger("filetest").AddAppender(new FileAppender(path)).SetLevel(LogLevel.Info);
            logger.Debug("hidden line");
            logger.Info("first {0}", 1);
            logger.Error("second");
            // Waits until the queued items are in the file; reading it before this could miss
            // lines.
            Log.WaitForWriteComplete();

            string text = File.ReadAllText(path);
            Assert.Contains("first 1", text);
            Assert.Contains("second", text);
            Assert.DoesNotContain("hidden line", text);
        }

        // Keeps the messages it gets; with Entered set, it signals and waits in its first Write.
        class ListAppender : Appender
        {
            /// <summary>
            /// Lines is locked because Write runs on the logging thread while the test reads the
            /// list from its own thread.
            /// </summary>
            public List<string> Lines = new List<string>();
            public ManualResetEventSlim Entered, Release;

            public override void Write(LogItem logItem)
            {
                lock (Lines) Lines.Add(logItem.Message);
                // Only an appender given Entered blocks here: it signals that the writer is inside
                // Write and then waits until the test sets Release.
                if (Entered != null) { Entered.Set(); Release.Wait(); }
            }
        }

        [Fact]
        public void AppenderAddedWhileTheWriterWritesGetsTheNextItem()
        {
            var holding = new ListAppender { Entered = new ManualResetEventSlim(), Release = new ManualResetEventSlim() };
            var added = new ListAppender();
            var logger = Log.GetLogger("addtest").AddAppender(holding);
            logger.Info("first");
            // Logger.Info has already returned, so waiting here shows writing happens on another
            // thread; 5 seconds caps the wait.
            Assert.True(holding.Entered.Wait(5000));
            logger.AddAppender(added);      // while the writer is inside holding.Write
            holding.Release.Set();
            logger.Info("second");
            // WaitForWriteComplete runs in a task capped at 10 seconds, so a writer that never
            // finishes fails the test instead of hanging it.
            Assert.True(Task.Run(() => Log.WaitForWriteComplete()).Wait(10000));
            Assert.Equal(new[] { "first", "second" }, holding.Lines);
            // added joined after "first" was taken up by the writer, so it receives only "second".
            Assert.Equal(new[] { "second" }, added.Lines);
        }
    }
}
