namespace MainApp
{
    partial class PrjManageForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.PrjNameKey = new System.Windows.Forms.TextBox();
            this.buttonQuery = new System.Windows.Forms.Button();
            this.PrjList = new System.Windows.Forms.DataGridView();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PrjList)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(15, 18);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(70, 20);
            this.labelName.Text = "工程名称:";
            // 
            // PrjNameKey
            // 
            this.PrjNameKey.Location = new System.Drawing.Point(90, 15);
            this.PrjNameKey.Name = "PrjNameKey";
            this.PrjNameKey.Size = new System.Drawing.Size(250, 21);
            this.PrjNameKey.TabIndex = 0;
            // 
            // buttonQuery
            // 
            this.buttonQuery.Location = new System.Drawing.Point(355, 13);
            this.buttonQuery.Name = "buttonQuery";
            this.buttonQuery.Size = new System.Drawing.Size(80, 25);
            this.buttonQuery.TabIndex = 1;
            this.buttonQuery.Text = "查询";
            this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
            // 
            // PrjList
            // 
            this.PrjList.AllowUserToAddRows = false;
            this.PrjList.AllowUserToDeleteRows = false;
            this.PrjList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PrjList.Location = new System.Drawing.Point(15, 50);
            this.PrjList.MultiSelect = false;
            this.PrjList.Name = "PrjList";
            this.PrjList.ReadOnly = true;
            this.PrjList.RowHeadersVisible = false;
            this.PrjList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PrjList.Size = new System.Drawing.Size(420, 260);
            this.PrjList.TabIndex = 2;
            this.PrjList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler((s, e) => this.buttonOpen_Click(s, e));
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(175, 325);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(80, 25);
            this.buttonOpen.TabIndex = 3;
            this.buttonOpen.Text = "打开";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(265, 325);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(80, 25);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(355, 325);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "关闭";
            // 
            // PrjManageForm
            // 
            this.AcceptButton = this.buttonQuery;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(450, 365);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.PrjNameKey);
            this.Controls.Add(this.buttonQuery);
            this.Controls.Add(this.PrjList);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrjManageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询工程";
            this.Load += new System.EventHandler(this.PrjManageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PrjList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox PrjNameKey;
        private System.Windows.Forms.Button buttonQuery;
        private System.Windows.Forms.DataGridView PrjList;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonCancel;
    }
}
