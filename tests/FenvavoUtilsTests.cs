using System.IO;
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
            var logger = Log.GetLogger("filetest").AddAppender(new FileAppender(path)).SetLevel(LogLevel.Info);
            logger.Debug("hidden line");
            logger.Info("first {0}", 1);
            logger.Error("second");
            Log.WaitForWriteComplete();

            string text = File.ReadAllText(path);
            Assert.Contains("first 1", text);
            Assert.Contains("second", text);
            Assert.DoesNotContain("hidden line", text);
        }
    }
}
