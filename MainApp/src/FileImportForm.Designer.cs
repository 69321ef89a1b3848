namespace HammerTransmission
{
    partial class FileImportForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fileGrid = new System.Windows.Forms.DataGridView();
            this.colSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fileGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fileGrid
            // 
            this.fileGrid.AllowUserToAddRows = false;
            this.fileGrid.AllowUserToDeleteRows = false;
            this.fileGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSel,
            this.colName,
            this.colInfo});
            this.fileGrid.Location = new System.Drawing.Point(12, 12);
            this.fileGrid.Name = "fileGrid";
            this.fileGrid.RowHeadersVisible = false;
            this.fileGrid.Size = new System.Drawing.Size(460, 280);
            this.fileGrid.TabIndex = 0;
            // 
            // colSel
            // 
            this.colSel.HeaderText = "选择";
            this.colSel.Name = "colSel";
            this.colSel.Width = 50;
            // 
            // colName
            // 
            this.colName.HeaderText = "文件名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 250;
            // 
            // colInfo
            // 
            this.colInfo.HeaderText = "信息";
            this.colInfo.Name = "colInfo";
            this.colInfo.ReadOnly = true;
            this.colInfo.Width = 140;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(212, 302);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "导入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(302, 302);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(80, 25);
            this.buttonDel.TabIndex = 2;
            this.buttonDel.Text = "删除";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 302);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // FileImportForm
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 339);
            this.Controls.Add(this.fileGrid);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入仪器文件";
            ((System.ComponentModel.ISupportInitialize)(this.fileGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView fileGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonCancel;
    }
}
