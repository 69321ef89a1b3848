/*
 * Base for text formatters; RefCount is kept by TextAppender and read by LogItem to choose whether
 * to cache.
 */
namespace Fenvavo.Utils
{
    public abstract class TextLogFormatter
    {
        public abstract string Format(LogItem item);

        internal int RefCount { get; set; } = 0;
    }
}
