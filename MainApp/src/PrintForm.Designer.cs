namespace MainApp
{
    partial class PrintForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelMode = new System.Windows.Forms.Label();
            this.ModeSel = new System.Windows.Forms.ComboBox();
            this.MemberGrid = new System.Windows.Forms.DataGridView();
            this.SelAll = new System.Windows.Forms.CheckBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.FormatSel = new System.Windows.Forms.ComboBox();
            this.FormatNote = new System.Windows.Forms.Label();
            this.SettingList = new System.Windows.Forms.CheckedListBox();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.labelPage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MemberGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(20, 18);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(70, 20);
            this.labelMode.Text = "打印内容:";
            // 
            // ModeSel
            // 
            this.ModeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeSel.Items.AddRange(new object[] {
            "检测报告",
            "构件记录单",
            "批量"});
            this.ModeSel.Location = new System.Drawing.Point(95, 15);
            this.ModeSel.Name = "ModeSel";
            this.ModeSel.Size = new System.Drawing.Size(200, 21);
            this.ModeSel.TabIndex = 0;
            this.ModeSel.SelectedIndexChanged += new System.EventHandler(this.ModeSel_SelectedIndexChanged);
            // 
            // MemberGrid
            // 
            this.MemberGrid.AllowUserToAddRows = false;
            this.MemberGrid.AllowUserToDeleteRows = false;
            this.MemberGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MemberGrid.Location = new System.Drawing.Point(20, 50);
            this.MemberGrid.Name = "MemberGrid";
            this.MemberGrid.RowHeadersVisible = false;
            this.MemberGrid.Size = new System.Drawing.Size(380, 440);
            this.MemberGrid.TabIndex = 1;
            this.MemberGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MemberGrid_CellDoubleClick);
            this.MemberGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.MemberGrid_CellValueChanged);
            this.MemberGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.MemberGrid_CurrentCellDirtyStateChanged);
            // 
            // SelAll
            // 
            this.SelAll.Location = new System.Drawing.Point(20, 500);
            this.SelAll.Name = "SelAll";
            this.SelAll.Size = new System.Drawing.Size(100, 22);
            this.SelAll.TabIndex = 2;
            this.SelAll.Text = "全选";
            this.SelAll.CheckedChanged += new System.EventHandler(this.SelAll_CheckedChanged);
            // 
            // labelFormat
            // 
            this.labelFormat.Location = new System.Drawing.Point(420, 18);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(70, 20);
            this.labelFormat.Text = "打印格式:";
            // 
            // FormatSel
            // 
            this.FormatSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormatSel.Location = new System.Drawing.Point(495, 15);
            this.FormatSel.Name = "FormatSel";
            this.FormatSel.Size = new System.Drawing.Size(300, 21);
            this.FormatSel.TabIndex = 3;
            this.FormatSel.SelectedIndexChanged += new System.EventHandler(this.FormatSel_SelectedIndexChanged);
            // 
            // FormatNote
            // 
            this.FormatNote.Location = new System.Drawing.Point(420, 50);
            this.FormatNote.Name = "FormatNote";
            this.FormatNote.Size = new System.Drawing.Size(375, 60);
            // 
            // SettingList
            // 
            this.SettingList.CheckOnClick = true;
            this.SettingList.Location = new System.Drawing.Point(420, 120);
            this.SettingList.Name = "SettingList";
            this.SettingList.Size = new System.Drawing.Size(375, 160);
            this.SettingList.TabIndex = 4;
            this.SettingList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.SettingList_ItemCheck);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Location = new System.Drawing.Point(420, 300);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(90, 28);
            this.buttonPreview.TabIndex = 5;
            this.buttonPreview.Text = "打印预览";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(520, 300);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(90, 28);
            this.buttonPrint.TabIndex = 6;
            this.buttonPrint.Text = "打印";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelPage
            // 
            this.labelPage.Location = new System.Drawing.Point(620, 305);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(175, 20);
            // 
            // PrintForm
            // 
            this.ClientSize = new System.Drawing.Size(1036, 567);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.ModeSel);
            this.Controls.Add(this.MemberGrid);
            this.Controls.Add(this.SelAll);
            this.Controls.Add(this.labelFormat);
            this.Controls.Add(this.FormatSel);
            this.Controls.Add(this.FormatNote);
            this.Controls.Add(this.SettingList);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.labelPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PrintForm";
            this.Text = "PrintForm";
            this.Load += new System.EventHandler(this.PrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MemberGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox ModeSel;
        private System.Windows.Forms.DataGridView MemberGrid;
        private System.Windows.Forms.CheckBox SelAll;
        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.ComboBox FormatSel;
        private System.Windows.Forms.Label FormatNote;
        private System.Windows.Forms.CheckedListBox SettingList;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Label labelPage;
    }
}
