/*
 * Fixed-size dialog with a titled progress bar, a result memo and a close button. The bar, memo
 * and button are public, as are the message builder and the success and failure counters. Nothing
 * in the form itself reads or updates any of them. Its only behaviour is that the close button
 * hides the dialog instead of closing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Text;

namespace HR.Module.Win.Forms
{
	/// <summary>
	/// 进度条控件
	/// </summary>
    public class xfrm_ProgressBar : DevExpress.XtraEditors.XtraForm
    {
        public DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl lbl_progress;
        private DevExpress.XtraEditors.LabelControl lbl_result;
        public DevExpress.XtraEditors.MemoEdit memo_Result;
        public DevExpress.XtraEditors.SimpleButton btn_Close;
               
        //批量操作时的返回消息
        public StringBuilder sbMessage = new StringBuilder();
        /// <summary>
        /// 成功记数
        /// </summary>
        public int successCount=0;
        /// <summary>
        /// 不成功记数
        /// </summary>
        public int failCount=0;

		private System.ComponentModel.IContainer components = null;

        public xfrm_ProgressBar()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Hide leaves the form undisposed, so the counters and message text survive and the
            // same instance can be shown again.
            Hide();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components stays null unless the designer adds non-control components; child
                // controls are disposed by base.Dispose through the Controls collection.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.lbl_progress = new DevExpress.XtraEditors.LabelControl();
            this.lbl_result = new DevExpress.XtraEditors.LabelControl();
            this.memo_Result = new DevExpress.XtraEditors.MemoEdit();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Result.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(46, 23);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.ShowTitle = true;
            this.progressBar.Size = new System.Drawing.Size(392, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lbl_progress
            // 
            this.lbl_progress.Location = new System.Drawing.Point(12, 26);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(28, 14);
            this.lbl_progress.TabIndex = 1;
            this.lbl_progress.Text = "进度:";
            // 
            // lbl_result
            // 
            this.lbl_result.Location = new System.Drawing.Point(12, 63);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(28, 14);
            this.lbl_result.TabIndex = 1;
            this.lbl_result.Text = "结果:";
            // 
            // memo_Result
            // 
            this.memo_Result.Location = new System.Drawing.Point(46, 65);
            this.memo_Result.Name = "memo_Result";
            this.memo_Result.Size = new System.Drawing.Size(392, 174);
            this.memo_Result.TabIndex = 2;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(363, 255);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "关  闭";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // xfrm_ProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 290);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.memo_Result);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.lbl_progress);
            this.Controls.Add(this.progressBar);
            this.MaximumSize = new System.Drawing.Size(466, 328);
            this.MinimumSize = new System.Drawing.Size(466, 328);
            this.Name = "xfrm_ProgressBar";
            this.Text = "操作正在执行，请稍后...";
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Result.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
