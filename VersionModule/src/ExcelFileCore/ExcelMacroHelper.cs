/*
 * Runs a VBA macro inside a workbook that the caller has already opened. The macro text in RunCode
 * is added to the workbook's VBA project as a new standard module. The name of its first Sub is
 * cut out of that text and called through Application.Run. The module is then removed again. A
 * blank RunCode runs an empty placeholder Sub instead.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;


namespace ExcelFileCore
{
    /// <summary>
    /// Excelmacro execution class
    /// </summary>
    class ExcelMacroHelper
    {
        /// <summary>
        /// constructor function
        /// </summary>
        public ExcelMacroHelper()
        {
            // Starting empty makes RunExcelMacro fall back to its placeholder Sub until a caller
            // sets the code.
            RunCode = string.Empty;
        }

        /// <summary>
        /// excelmacro code which save as string type
        /// </summary>
        public string RunCode { get; set; }

        /// <summary>
        /// run excelmacro by code template
        /// </summary>
        /// <param name="oExcel">excel object model</param>
        /// <param name="oBook">excel sheet object model</param>
        public void RunExcelMacro(Microsoft.Office.Interop.Excel.Application oExcel, Microsoft.Office.Interop.Excel.Workbook oBook)
        {
            // The module exists only for one run. The finally block removes it, so the workbook's
            // project does not keep the injected code.
            VBComponent oModule = oBook.VBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_StdModule);
            string vbaCode = RunCode;
            if (string.IsNullOrEmpty(vbaCode))
            {
                // The placeholder gives the name parsing below a Sub to find, so the run still
                // succeeds with nothing to do.
                vbaCode = "sub VBAMacro()\r\nend sub";
            }
            //Add the code
            oModule.CodeModule.AddFromString(vbaCode);
            try
            {
                object paramMissing = System.Type.Missing;
                // The macro name is the text between the first "sub " (any case) and the next "(".
                // For "Sub Foo()": "sub " is at 0, "(" is at 7, so the substring (4, 3) is "Foo".
                int subLocation = vbaCode.IndexOf("sub ", StringComparison.OrdinalIgnoreCase);
                int runMacroLocation = vbaCode.IndexOf("(", subLocation + 4);
                string runParameter1 = vbaCode.Substring(subLocation + 4, runMacroLocation - subLocation - 4).Trim();
                // Application.Run takes the macro name plus optional arguments. Passing
                // Type.Missing in each slot calls the macro with no arguments.
                oExcel.Run(runParameter1,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing,
                    paramMissing);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                //relase excel object
                if (oModule != null)
                {
                    // Removing the component deletes the temporary module from the workbook before
                    // its wrapper is released.
                    oBook.VBProject.VBComponents.Remove(oModule);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oModule);
                }
                //释放事件模块
                oModule = null;
                // A forced collection makes sure the released COM wrapper is finalized promptly.
                GC.Collect();
            }
        }
    }
}
