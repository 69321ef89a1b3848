namespace MainApp
{
    partial class ParamForm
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
            this.ParamGrid = new System.Windows.Forms.DataGridView();
            this.ParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParamValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ParamGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ParamGrid
            // 
            this.ParamGrid.AllowUserToAddRows = false;
            this.ParamGrid.AllowUserToDeleteRows = false;
            this.ParamGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ParamGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParamName,
            this.ParamValue});
            this.ParamGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParamGrid.Location = new System.Drawing.Point(0, 0);
            this.ParamGrid.Name = "ParamGrid";
            this.ParamGrid.ReadOnly = true;
            this.ParamGrid.RowHeadersVisible = false;
            this.ParamGrid.Size = new System.Drawing.Size(732, 400);
            this.ParamGrid.TabIndex = 0;
            // 
            // ParamName
            // 
            this.ParamName.FillWeight = 30F;
            this.ParamName.HeaderText = "参数";
            this.ParamName.Name = "ParamName";
            // 
            // ParamValue
            // 
            this.ParamValue.FillWeight = 70F;
            this.ParamValue.HeaderText = "值";
            this.ParamValue.Name = "ParamValue";
            // 
            // ParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 400);
            this.Controls.Add(this.ParamGrid);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ParamForm";
            this.Text = "ParamForm";
            this.VisibleChanged += new System.EventHandler(this.ParamForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ParamGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView ParamGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParamValue;
    }
}
