// Stand-in for the enumerations of Microsoft Excel's COM object model
// (Microsoft.Office.Interop.Excel): only the members the VersionModule passes.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Members count from 0 here, so many differ from Excel's values: xlRows is 1 in Excel.
    /// </summary>
    public enum XlChartType { xlLineMarkers }
    public enum XlRowCol { xlRows, xlColumns }
    public enum XlChartLocation { xlLocationAsObject }
    public enum XlLineStyle { xlContinuous }
    public enum XlMarkerStyle { xlMarkerStyleDiamond }
    public enum XlColorIndex { xlColorIndexAutomatic }
    public enum XlBorderWeight { xlHairline, xlThin }
    public enum XlAxisType { xlCategory, xlValue }
    public enum XlAxisGroup { xlPrimary }
    public enum XlLegendPosition { xlLegendPositionBottom }
    public enum XlSaveAsAccessMode { xlNoChange }
    public enum XlDirection { xlDown }
    public enum XlInsertFormatOrigin { xlFormatFromLeftOrAbove }
    public enum XlDeleteShiftDirection { xlShiftUp }
    public enum XlCutCopyMode { xlCopy }
    public enum XlPasteType { xlPasteAll }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone }
}
