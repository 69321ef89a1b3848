namespace MainApp
{
    partial class ImportPartDlg
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.partGrid = new System.Windows.Forms.DataGridView();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SelAll = new System.Windows.Forms.CheckBox();
            this.DelAlso = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.partGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // partGrid
            // 
            this.partGrid.AllowUserToAddRows = false;
            this.partGrid.AllowUserToDeleteRows = false;
            this.partGrid.Location = new System.Drawing.Point(12, 12);
            this.partGrid.Name = "partGrid";
            this.partGrid.RowHeadersVisible = false;
            this.partGrid.Size = new System.Drawing.Size(760, 330);
            this.partGrid.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 350);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(760, 14);
            // 
            // SelAll
            // 
            this.SelAll.Location = new System.Drawing.Point(12, 375);
            this.SelAll.Name = "SelAll";
            this.SelAll.Size = new System.Drawing.Size(80, 22);
            this.SelAll.TabIndex = 1;
            this.SelAll.Text = "全选";
            this.SelAll.CheckedChanged += new System.EventHandler(this.SelAll_CheckedChanged);
            // 
            // DelAlso
            // 
            this.DelAlso.Location = new System.Drawing.Point(100, 375);
            this.DelAlso.Name = "DelAlso";
            this.DelAlso.Size = new System.Drawing.Size(250, 22);
            this.DelAlso.TabIndex = 2;
            this.DelAlso.Text = "导入后删除仪器中的构件";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(512, 373);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "导入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(602, 373);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(80, 25);
            this.buttonDel.TabIndex = 4;
            this.buttonDel.Text = "删除";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(692, 373);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            // 
            // ImportPartDlg
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(784, 410);
            this.Controls.Add(this.partGrid);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.SelAll);
            this.Controls.Add(this.DelAlso);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPartDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入构件";
            ((System.ComponentModel.ISupportInitialize)(this.partGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView partGrid;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.CheckBox SelAll;
        private System.Windows.Forms.CheckBox DelAlso;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonCancel;
    }
}
