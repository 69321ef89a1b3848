namespace MainApp
{
    partial class TestPerForm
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
            this.AddPerson = new DevExpress.XtraEditors.SimpleButton();
            this.DelPerson = new DevExpress.XtraEditors.SimpleButton();
            this.SignPicture = new DevExpress.XtraEditors.SimpleButton();
            this.SavePerson = new DevExpress.XtraEditors.SimpleButton();
            this.PersonGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).BeginInit();
            this.ToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolPanel
            // 
            this.ToolPanel.Controls.Add(this.AddPerson);
            this.ToolPanel.Controls.Add(this.DelPerson);
            this.ToolPanel.Controls.Add(this.SignPicture);
            this.ToolPanel.Controls.Add(this.SavePerson);
            this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolPanel.Name = "ToolPanel";
            this.ToolPanel.Size = new System.Drawing.Size(732, 40);
            this.ToolPanel.TabIndex = 0;
            // 
            // AddPerson
            // 
            this.AddPerson.Location = new System.Drawing.Point(10, 8);
            this.AddPerson.Name = "AddPerson";
            this.AddPerson.Size = new System.Drawing.Size(75, 24);
            this.AddPerson.TabIndex = 0;
            this.AddPerson.Text = "添加";
            this.AddPerson.Click += new System.EventHandler(this.AddPerson_Click);
            // 
            // DelPerson
            // 
            this.DelPerson.Location = new System.Drawing.Point(95, 8);
            this.DelPerson.Name = "DelPerson";
            this.DelPerson.Size = new System.Drawing.Size(75, 24);
            this.DelPerson.TabIndex = 1;
            this.DelPerson.Text = "删除";
            this.DelPerson.Click += new System.EventHandler(this.DelPerson_Click);
            // 
            // SignPicture
            // 
            this.SignPicture.Location = new System.Drawing.Point(180, 8);
            this.SignPicture.Name = "SignPicture";
            this.SignPicture.Size = new System.Drawing.Size(100, 24);
            this.SignPicture.TabIndex = 2;
            this.SignPicture.Text = "选择签名图片";
            this.SignPicture.Click += new System.EventHandler(this.SignPicture_Click);
            // 
            // SavePerson
            // 
            this.SavePerson.Location = new System.Drawing.Point(290, 8);
            this.SavePerson.Name = "SavePerson";
            this.SavePerson.Size = new System.Drawing.Size(75, 24);
            this.SavePerson.TabIndex = 3;
            this.SavePerson.Text = "保存";
            this.SavePerson.Click += new System.EventHandler(this.SavePerson_Click);
            // 
            // PersonGrid
            // 
            this.PersonGrid.AllowUserToAddRows = false;
            this.PersonGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PersonGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PersonGrid.Location = new System.Drawing.Point(0, 40);
            this.PersonGrid.Name = "PersonGrid";
            this.PersonGrid.RowHeadersWidth = 24;
            this.PersonGrid.Size = new System.Drawing.Size(732, 360);
            this.PersonGrid.TabIndex = 1;
            this.PersonGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.PersonGrid_DataBindingComplete);
            // 
            // TestPerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 400);
            this.Controls.Add(this.PersonGrid);
            this.Controls.Add(this.ToolPanel);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TestPerForm";
            this.Text = "TestPerForm";
            ((System.ComponentModel.ISupportInitialize)(this.ToolPanel)).EndInit();
            this.ToolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PersonGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl ToolPanel;
        private DevExpress.XtraEditors.SimpleButton AddPerson;
        private DevExpress.XtraEditors.SimpleButton DelPerson;
        private DevExpress.XtraEditors.SimpleButton SignPicture;
        private DevExpress.XtraEditors.SimpleButton SavePerson;
        private System.Windows.Forms.DataGridView PersonGrid;
    }
}
