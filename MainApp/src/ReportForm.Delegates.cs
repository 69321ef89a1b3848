/*
 * Declares the delegate signatures that ReportForm uses to toggle menu items and to switch views
 * by index.
 */
using System.Windows.Forms;
using DataModule;
using DataProcessModule;
using DataModule;
using Fenvavo.Utils;

namespace MainApp
{
    public partial class ReportForm : Form
    {
        public delegate void UpdateMenu(int nIndex, bool enabled);
        public delegate void ChangeView(int nViewIndex, int nIndex);
    }
}
