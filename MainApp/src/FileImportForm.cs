/*
 * The file list of the Android rebound instrument ("name,info,name,info...", names without the
 * .hta extension): the user ticks the files to import (m_SelFiles holds their names with the
 * extension) or deletes files on the instrument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HammerTransmission
{
    public partial class FileImportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows the instrument's file list as rows of tick box, name and info, and reports what
        /// the user does with it. 导入 stores the ticked names, with .hta appended, in m_SelFiles and
        /// closes with OK. 删除 raises deletefile once for each ticked file and drops its row.
        /// </summary>
        public delegate void DeleteFile(string file);
        public event DeleteFile deletefile;

        public List<string> m_SelFiles = new List<string>();

        public FileImportForm(string fileInfo)
        {
            InitializeComponent();
            string[] items = fileInfo.Split(',');
            // Items are read in pairs, and an unpaired last item is ignored, so "a,1,b,2,c" gives
            // rows a and b.
            for (int i = 0; i + 1 < items.Length; i += 2)
                fileGrid.Rows.Add(false, items[i], items[i + 1]);
        }

        private List<string> CheckedFiles()
        {
            // Commits a tick still being edited in the current cell, which would otherwise not yet
            // be in its Value; an unset cell converts to false.
            fileGrid.EndEdit();
            List<string> files = new List<string>();
            foreach (DataGridViewRow row in fileGrid.Rows)
                if (Convert.ToBoolean(row.Cells[0].Value))
                    files.Add(row.Cells[1].Value + ".hta");
            return files;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_SelFiles = CheckedFiles();
            // With nothing ticked the dialog stays open.
            if (m_SelFiles.Count > 0)
                DialogResult = DialogResult.OK;
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            List<string> files = CheckedFiles();
            if (files.Count == 0 || XtraMessageBox.Show("请确认是否删除仪器中勾选的文件？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Walks backwards so RemoveAt does not shift rows still to be visited; the row is
            // removed even when no handler is attached.
            for (int i = fileGrid.Rows.Count - 1; i >= 0; i--)
            {
                string file = fileGrid.Rows[i].Cells[1].Value + ".hta";
                if (files.Contains(file))
                {
                    if (deletefile != null)
                        deletefile(file);
                    fileGrid.Rows.RemoveAt(i);
                }
            }
        }
    }
}
