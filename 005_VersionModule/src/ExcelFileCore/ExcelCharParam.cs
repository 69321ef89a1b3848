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
        /// Size and position are typed object, so any value, including null or a non-number, is
        /// stored unchanged.
        /// </summary>
        public object PicHeight { get; set; }
        public object PicWidth { get; set; }
        public object Top { get; set; }
        public object Left { get; set; }
    }
}
