/*
 * Builds a small fixed-size window with a single progress bar, which starts hidden and advances by
 * one unit per step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VersionModule
{
    public class ExportProgress : Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;

        public ExportProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer components are released only on explicit disposal; the base Form then cleans up
        /// its own controls.
        /// </summary>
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(164, 54);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(131, 10);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // ExportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 119);
            this.Controls.Add(this.progressBar1);
            this.Name = "ExportProgress";
            this.Text = "ExportProgress";
            this.ResumeLayout(false);

        }
    }
        
}
