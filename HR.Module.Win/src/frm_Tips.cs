/*
 * Borderless, centered "please wait" tip form with no taskbar entry, whose label text can be set
 * through the constructor. A 3-second timer, enabled from construction, polls IsComplete. Once a
 * caller sets the flag to true, the form closes itself on the next tick, so closing lags by up to
 * 3 seconds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HR.Module.Win
{
    public class frm_Tips : Form
    {
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbl_tips;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        public frm_Tips()
        {
            InitializeComponent();
        }
        public frm_Tips(string tipTxt)
        {
            InitializeComponent();

            this.lbl_tips.Text = tipTxt;
        }
        private bool _IsComplete=false;
        public bool IsComplete
        {
            get { return _IsComplete; }
            set { _IsComplete = value;}
        }

        /// <summary>
        /// As a WinForms timer tick this runs on the UI thread; the timer is stopped before Close
        /// so no further tick follows the closing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (IsComplete)
            {
                timer1.Stop();
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbl_tips = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbl_tips
            // 
            this.lbl_tips.BackColor = System.Drawing.Color.FromArgb(255, 249, 201);
            this.lbl_tips.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_tips.Location = new System.Drawing.Point(0, 0);
            this.lbl_tips.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new System.Drawing.Size(300, 35);
            this.lbl_tips.TabIndex = 0;
            this.lbl_tips.Text = "请稍等";
            this.lbl_tips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_tips.UseWaitCursor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 249, 201);
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.LineColor = System.Drawing.Color.FromArgb(199, 191, 147);
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "请稍等";
            // 
            // frm_Tips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 35);
            this.Controls.Add(this.lbl_tips);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_Tips";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
