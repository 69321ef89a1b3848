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
        public string DataStartSource { get; set; }
        public string DataEndSource { get; set; }
        public string XStartSource { get; set; }
        public string XEndSource { get; set; }
        public string YStartSource { get; set; }
        public string YEndSource { get; set; }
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
