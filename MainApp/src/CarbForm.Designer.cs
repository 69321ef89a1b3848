namespace MainApp
{
    partial class CarbForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.carbGrid = new System.Windows.Forms.DataGridView();
            this.colArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCarb1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCarb2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCarb3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelTip = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.carbGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // carbGrid
            // 
            this.carbGrid.AllowUserToAddRows = false;
            this.carbGrid.AllowUserToDeleteRows = false;
            this.carbGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colArea,
            this.colCarb1,
            this.colCarb2,
            this.colCarb3});
            this.carbGrid.Location = new System.Drawing.Point(12, 12);
            this.carbGrid.Name = "carbGrid";
            this.carbGrid.RowHeadersVisible = false;
            this.carbGrid.Size = new System.Drawing.Size(340, 260);
            this.carbGrid.TabIndex = 0;
            // 
            // colArea
            // 
            this.colArea.HeaderText = "测区";
            this.colArea.Name = "colArea";
            this.colArea.ReadOnly = true;
            this.colArea.Width = 70;
            // 
            // colCarb1
            // 
            this.colCarb1.HeaderText = "碳化1";
            this.colCarb1.Name = "colCarb1";
            this.colCarb1.Width = 85;
            // 
            // colCarb2
            // 
            this.colCarb2.HeaderText = "碳化2";
            this.colCarb2.Name = "colCarb2";
            this.colCarb2.Width = 85;
            // 
            // colCarb3
            // 
            this.colCarb3.HeaderText = "碳化3";
            this.colCarb3.Name = "colCarb3";
            this.colCarb3.Width = 85;
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(12, 282);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(160, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(182, 280);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(272, 280);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // CarbForm
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 317);
            this.Controls.Add(this.carbGrid);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CarbForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入3个碳化深度";
            ((System.ComponentModel.ISupportInitialize)(this.carbGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView carbGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCarb1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCarb2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCarb3;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
