/*
 * A plain settings holder with only public get/set properties and no logic, so every value is
 * exactly what the caller assigns and nothing checks it.
 */
namespace ExcelFileCore
{
    public class ExcelCharParam
    {
        public int InstallCount { get; set; }
        public string SheetName { get; set; }
        public string DataStartSocure { get; set; }
        public string DataEndSocure { get; set; }
        public string XStartSocure { get; set; }
        public string XEndSocure { get; set; }
        public string YStartSocure { get; set; }
        public string YEndSocure { get; set; }
        public string ChartName { get; set; }
        public string XAxisName { get; set; }
        public string YAxisName { get; set; }
        /// <summary>
        /// Size and position are dynamic, so ExcelChartEdit can do arithmetic on whatever number
        /// (a cell's Top or Left, or a constant) is stored.
        /// </summary>
        public dynamic PicHeight { get; set; }
        public dynamic PicWidth { get; set; }
        public dynamic Top { get; set; }
        public dynamic Left { get; set; }
    }
}
