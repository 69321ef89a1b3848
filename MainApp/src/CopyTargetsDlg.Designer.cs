namespace MainApp
{
    partial class CopyTargetsDlg
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.TargetList = new System.Windows.Forms.CheckedListBox();
            this.SelAll = new System.Windows.Forms.CheckBox();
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
            // TargetList
            // 
            this.TargetList.CheckOnClick = true;
            this.TargetList.Location = new System.Drawing.Point(12, 36);
            this.TargetList.Name = "TargetList";
            this.TargetList.Size = new System.Drawing.Size(340, 200);
            this.TargetList.TabIndex = 0;
            // 
            // SelAll
            // 
            this.SelAll.Location = new System.Drawing.Point(12, 246);
            this.SelAll.Name = "SelAll";
            this.SelAll.Size = new System.Drawing.Size(80, 22);
            this.SelAll.TabIndex = 1;
            this.SelAll.Text = "全选";
            this.SelAll.CheckedChanged += new System.EventHandler(this.SelAll_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(182, 245);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "复制";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(272, 245);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // CopyTargetsDlg
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 282);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.TargetList);
            this.Controls.Add(this.SelAll);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyTargetsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "复制设置";
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.CheckedListBox TargetList;
        private System.Windows.Forms.CheckBox SelAll;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
