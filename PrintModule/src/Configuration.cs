/*
 * Shared static read-only bounds for strength values, running from 0.1 to 999.9.
 */
namespace PrintModule
{
    public class Configuration
    {
        /// <summary>
        /// 强度最大最小值
        /// </summary>
        public static readonly double
            STRENGTH_MIN_MASK = 0.1,
            STRENGTH_MAX_MASK = 999.9;
    }
}
