/*
 * The 仪器信息 page of the instrument tab: the model and serial number of the connected
 * instrument, set by DeviceSetForm when a connection is made.
 */
using System;
using DevExpress.XtraEditors;

namespace MainApp
{
    public partial class DevicesInfor : DevExpress.XtraEditors.XtraForm
    {
        public DevicesInfor()
        {
            InitializeComponent();
        }

        public void SetXHandSN(string model, string sn)
        {
            ModelText.Text = model;
            SNText.Text = sn;
        }
    }
}
