/*
 * The program's DevExpress localizer, made the active one by Program.Main before any message box
 * or editor is shown.
 */
using DevExpress.XtraEditors.Controls;

namespace MainApp
{
    public class MyMessageBox : Localizer
    {
    }
}
