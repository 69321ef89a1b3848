namespace MainApp
{
    partial class ExportFileForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelFormat = new System.Windows.Forms.Label();
            this.FormatSel = new System.Windows.Forms.ComboBox();
            this.labelPart = new System.Windows.Forms.Label();
            this.PartList = new System.Windows.Forms.CheckedListBox();
            this.labelBatch = new System.Windows.Forms.Label();
            this.BatchList = new System.Windows.Forms.CheckedListBox();
            this.labelReport = new System.Windows.Forms.Label();
            this.ReportList = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFormat
            // 
            this.labelFormat.Location = new System.Drawing.Point(12, 15);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(70, 20);
            this.labelFormat.Text = "导出格式:";
            // 
            // FormatSel
            // 
            this.FormatSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormatSel.Location = new System.Drawing.Point(85, 12);
            this.FormatSel.Name = "FormatSel";
            this.FormatSel.Size = new System.Drawing.Size(300, 21);
            this.FormatSel.TabIndex = 0;
            // 
            // labelPart
            // 
            this.labelPart.Location = new System.Drawing.Point(12, 45);
            this.labelPart.Name = "labelPart";
            this.labelPart.Size = new System.Drawing.Size(180, 20);
            this.labelPart.Text = "构件";
            // 
            // PartList
            // 
            this.PartList.CheckOnClick = true;
            this.PartList.Location = new System.Drawing.Point(12, 65);
            this.PartList.Name = "PartList";
            this.PartList.Size = new System.Drawing.Size(180, 250);
            this.PartList.TabIndex = 1;
            // 
            // labelBatch
            // 
            this.labelBatch.Location = new System.Drawing.Point(202, 45);
            this.labelBatch.Name = "labelBatch";
            this.labelBatch.Size = new System.Drawing.Size(180, 20);
            this.labelBatch.Text = "批量";
            // 
            // BatchList
            // 
            this.BatchList.CheckOnClick = true;
            this.BatchList.Location = new System.Drawing.Point(202, 65);
            this.BatchList.Name = "BatchList";
            this.BatchList.Size = new System.Drawing.Size(180, 250);
            this.BatchList.TabIndex = 2;
            // 
            // labelReport
            // 
            this.labelReport.Location = new System.Drawing.Point(392, 45);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(180, 20);
            this.labelReport.Text = "报告";
            // 
            // ReportList
            // 
            this.ReportList.CheckOnClick = true;
            this.ReportList.Location = new System.Drawing.Point(392, 65);
            this.ReportList.Name = "ReportList";
            this.ReportList.Size = new System.Drawing.Size(180, 250);
            this.ReportList.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(402, 325);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "导出";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(492, 325);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            // 
            // ExportFileForm
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.labelFormat);
            this.Controls.Add(this.FormatSel);
            this.Controls.Add(this.labelPart);
            this.Controls.Add(this.PartList);
            this.Controls.Add(this.labelBatch);
            this.Controls.Add(this.BatchList);
            this.Controls.Add(this.labelReport);
            this.Controls.Add(this.ReportList);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出文件";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.ComboBox FormatSel;
        private System.Windows.Forms.Label labelPart;
        private System.Windows.Forms.CheckedListBox PartList;
        private System.Windows.Forms.Label labelBatch;
        private System.Windows.Forms.CheckedListBox BatchList;
        private System.Windows.Forms.Label labelReport;
        private System.Windows.Forms.CheckedListBox ReportList;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
