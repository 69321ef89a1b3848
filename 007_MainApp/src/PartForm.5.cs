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

using VVI;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Helpers;
using WELLADOR.DAL;
using MainApp.Properties;
using WELLADOR.Model;
using WELLADOR.MODEL;
using WELLADOR.BLL;
using DevExpress.XtraTabbedMdi;
using VVI.ModelBus;
using WELLADOR.Ultility;
using WELLADOR.View;
using WELLADOR.PCSC.HJTInterface;
using WELLADOR.CCTControl;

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
