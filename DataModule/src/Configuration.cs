namespace DataModule
{
    /// <summary>
    /// 配置信息
    /// </summary>
    public class Configuration
    {
        #region 参数
        /// <summary>
        /// 强度最小掩码
        /// </summary>
        public static readonly double STRENGTH_MIN_MASK = 0.1;
        /// <summary>
        /// 强度最大掩码
        /// </summary>
        public static readonly double STRENGTH_MAX_MASK = 999.9;

        #endregion
    }
}
