namespace MainApp
{
    partial class AccountSetForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ToolPanel = new DevExpress.XtraEditors.PanelControl();
            this.AddAccount = new DevExpress.XtraEditors.SimpleButton();
            this.DelAccount = new DevExpress.XtraEditors.SimpleButton();
            this.SaveAccount = new DevExpress.XtraEditors.SimpleButton();
            this.AccountGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.ToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolPanel
            // 
            this.ToolPanel.Controls.Add(this.AddAccount);
            this.ToolPanel.Controls.Add(this.DelAccount);
            this.ToolPanel.Controls.Add(this.SaveAccount);
            this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(732, 40);
            this.ToolPanel.TabIndex = 0;
            // 
            // AddAccount
            // 
            this.AddAccount.Location = new System.Drawing.Point(10, 8);
            this.AddAccount.Name = "AddAccount";
            this.AddAccount.Size = new System.Drawing.Size(75, 24);
            this.AddAccount.TabIndex = 0;
            this.AddAccount.Text = "添加";
            this.AddAccount.Click += new System.EventHandler(this.AddAccount_Click);
            // 
            // DelAccount
            // 
            this.DelAccount.Location = new System.Drawing.Point(95, 8);
            this.DelAccount.Name = "DelAccount";
            this.DelAccount.Size = new System.Drawing.Size(75, 24);
            this.DelAccount.TabIndex = 1;
            this.DelAccount.Text = "删除";
            this.DelAccount.Click += new System.EventHandler(this.DelAccount_Click);
            // 
            // SaveAccount
            // 
            this.SaveAccount.Location = new System.Drawing.Point(180, 8);
            this.SaveAccount.Name = "SaveAccount";
            this.SaveAccount.Size = new System.Drawing.Size(75, 24);
            this.SaveAccount.TabIndex = 2;
            this.SaveAccount.Text = "保存";
            this.SaveAccount.Click += new System.EventHandler(this.SaveAccount_Click);
            // 
            // AccountGrid
            // 
            this.AccountGrid.AllowUserToAddRows = false;
            this.AccountGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AccountGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccountGrid.Location = new System.Drawing.Point(0, 40);
            this.AccountGrid.Name = "AccountGrid";
            this.AccountGrid.RowHeadersWidth = 24;
            this.AccountGrid.Size = new System.Drawing.Size(732, 360);
            this.AccountGrid.TabIndex = 1;
            this.AccountGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.AccountGrid_DataBindingComplete);
            // 
            // AccountSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 400);
            this.Controls.Add(this.AccountGrid);
            this.Controls.Add(this.ToolPanel);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AccountSetForm";
            this.Text = "AccountSetForm";
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ToolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl ToolPanel;
        private DevExpress.XtraEditors.SimpleButton AddAccount;
        private DevExpress.XtraEditors.SimpleButton DelAccount;
        private DevExpress.XtraEditors.SimpleButton SaveAccount;
        private System.Windows.Forms.DataGridView AccountGrid;
    }
}
