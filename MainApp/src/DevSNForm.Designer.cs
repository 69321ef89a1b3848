namespace MainApp
{
    partial class DevSNForm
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
            this.AddSN = new DevExpress.XtraEditors.SimpleButton();
            this.DelSN = new DevExpress.XtraEditors.SimpleButton();
            this.SaveSN = new DevExpress.XtraEditors.SimpleButton();
            this.SNGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.ToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SNGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolPanel
            // 
            this.ToolPanel.Controls.Add(this.AddSN);
            this.ToolPanel.Controls.Add(this.DelSN);
            this.ToolPanel.Controls.Add(this.SaveSN);
            this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(732, 40);
            this.ToolPanel.TabIndex = 0;
            // 
            // AddSN
            // 
            this.AddSN.Location = new System.Drawing.Point(10, 8);
            this.AddSN.Name = "AddSN";
            this.AddSN.Size = new System.Drawing.Size(75, 24);
            this.AddSN.TabIndex = 0;
            this.AddSN.Text = "添加";
            this.AddSN.Click += new System.EventHandler(this.AddSN_Click);
            // 
            // DelSN
            // 
            this.DelSN.Location = new System.Drawing.Point(95, 8);
            this.DelSN.Name = "DelSN";
            this.DelSN.Size = new System.Drawing.Size(75, 24);
            this.DelSN.TabIndex = 1;
            this.DelSN.Text = "删除";
            this.DelSN.Click += new System.EventHandler(this.DelSN_Click);
            // 
            // SaveSN
            // 
            this.SaveSN.Location = new System.Drawing.Point(180, 8);
            this.SaveSN.Name = "SaveSN";
            this.SaveSN.Size = new System.Drawing.Size(75, 24);
            this.SaveSN.TabIndex = 2;
            this.SaveSN.Text = "保存";
            this.SaveSN.Click += new System.EventHandler(this.SaveSN_Click);
            // 
            // SNGrid
            // 
            this.SNGrid.AllowUserToAddRows = false;
            this.SNGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SNGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SNGrid.Location = new System.Drawing.Point(0, 40);
            this.SNGrid.Name = "SNGrid";
            this.SNGrid.RowHeadersWidth = 24;
            this.SNGrid.Size = new System.Drawing.Size(732, 360);
            this.SNGrid.TabIndex = 1;
            this.SNGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.SNGrid_DataBindingComplete);
            // 
            // DevSNForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 400);
            this.Controls.Add(this.SNGrid);
            this.Controls.Add(this.ToolPanel);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DevSNForm";
            this.Text = "DevSNForm";
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ToolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SNGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl ToolPanel;
        private DevExpress.XtraEditors.SimpleButton AddSN;
        private DevExpress.XtraEditors.SimpleButton DelSN;
        private DevExpress.XtraEditors.SimpleButton SaveSN;
        private System.Windows.Forms.DataGridView SNGrid;
    }
}
