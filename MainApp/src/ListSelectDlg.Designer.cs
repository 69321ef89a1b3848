namespace MainApp
{
    partial class ListSelectDlg
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.PrjList = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(340, 20);
            // 
            // PrjList
            // 
            this.PrjList.Location = new System.Drawing.Point(12, 36);
            this.PrjList.Name = "PrjList";
            this.PrjList.Size = new System.Drawing.Size(340, 200);
            this.PrjList.TabIndex = 0;
            this.PrjList.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(182, 245);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(272, 245);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // VerPrjForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 282);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.PrjList);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListSelectDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择";
            this.Load += new System.EventHandler(this.ListSelectDlg_Load);
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.ListBox PrjList;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
