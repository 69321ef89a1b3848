/*
 * Appends formatted log lines to one file through a StreamWriter opened in append mode with
 * AutoFlush, so each line reaches the file as soon as it is written. Subclasses use OpenFile and
 * CloseFile to swap the file out when rolling over.
 */
using System;
using System.IO;

namespace Fenvavo.Utils
{
    public class FileAppender : TextAppender
    {
        protected string       _filePath;
        protected StreamWriter _streamWriter;

        public FileAppender(string filePath)
        {
            _filePath = filePath;
            OpenFile();
        }

        public override void WriteText(string text, LogItem logItem)
        {
            // If opening failed, _streamWriter is null and lines are dropped without error.
            _streamWriter?.WriteLine(text);
        }

        protected bool OpenFile()
        {
            try {
                _streamWriter = new StreamWriter(_filePath, true) { AutoFlush = true };
            }
            catch (Exception) {
                return false;
            }

            return true;
        }

        protected void CloseFile()
        {
            if (_streamWriter != null) {
                _streamWriter.Close();
                _streamWriter.Dispose();
                _streamWriter = null;
            };
        }
    }
}
