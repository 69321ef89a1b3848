/*
 * Declares nested delegate types of PartForm, so any method with a matching parameter list can be
 * bound to and invoked through them.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DataModule;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Helpers;
using MainApp.Properties;
using DevExpress.XtraTabbedMdi;

namespace MainApp
{
    public partial class PartForm : System.Windows.Forms.Form
    {

        public delegate void ChangeView(int nViewIndex, int nIndex);
        public delegate void UpdateMenu(int nIndex, bool enabled);
        /// <summary>
        /// The handler answers with a Windows Forms DialogResult value, such as OK or Cancel,
        /// rather than a bool.
        /// </summary>
        public delegate DialogResult MovePart(CPartData partdata);
    }
}
