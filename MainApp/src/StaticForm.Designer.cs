namespace MainApp
{
    partial class StaticForm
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
            this.RefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.SummaryLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProjectGrid = new System.Windows.Forms.DataGridView();
            this.MonthGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.ToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolPanel
            // 
            this.ToolPanel.Controls.Add(this.RefreshButton);
            this.ToolPanel.Controls.Add(this.SummaryLabel);
            this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(900, 40);
            this.ToolPanel.TabIndex = 0;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(10, 8);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 24);
            this.RefreshButton.TabIndex = 0;
            this.RefreshButton.Text = "刷新";
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // SummaryLabel
            // 
            this.SummaryLabel.Location = new System.Drawing.Point(100, 13);
            this.SummaryLabel.Name = "SummaryLabel";
            this.SummaryLabel.Size = new System.Drawing.Size(700, 14);
            this.SummaryLabel.TabIndex = 1;
            // 
            // ProjectGrid
            // 
            this.ProjectGrid.AllowUserToAddRows = false;
            this.ProjectGrid.AllowUserToDeleteRows = false;
            this.ProjectGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ProjectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectGrid.Location = new System.Drawing.Point(0, 40);
            this.ProjectGrid.Name = "ProjectGrid";
            this.ProjectGrid.ReadOnly = true;
            this.ProjectGrid.RowHeadersVisible = false;
            this.ProjectGrid.Size = new System.Drawing.Size(620, 460);
            this.ProjectGrid.TabIndex = 1;
            // 
            // MonthGrid
            // 
            this.MonthGrid.AllowUserToAddRows = false;
            this.MonthGrid.AllowUserToDeleteRows = false;
            this.MonthGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MonthGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.MonthGrid.Location = new System.Drawing.Point(620, 40);
            this.MonthGrid.Name = "MonthGrid";
            this.MonthGrid.ReadOnly = true;
            this.MonthGrid.RowHeadersVisible = false;
            this.MonthGrid.Size = new System.Drawing.Size(280, 460);
            this.MonthGrid.TabIndex = 2;
            // 
            // StaticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.ProjectGrid);
            this.Controls.Add(this.MonthGrid);
            this.Controls.Add(this.ToolPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StaticForm";
            this.Text = "StaticForm";
            this.VisibleChanged += new System.EventHandler(this.StaticForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ToolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl ToolPanel;
        private DevExpress.XtraEditors.SimpleButton RefreshButton;
        private DevExpress.XtraEditors.LabelControl SummaryLabel;
        private System.Windows.Forms.DataGridView ProjectGrid;
        private System.Windows.Forms.DataGridView MonthGrid;
    }
}
