namespace HR.Module.Win.UserControls
{
    partial class xuc_FabuZhaopin
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_FabuZhaopin = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_tips = new DevExpress.XtraEditors.LabelControl();
            this.chk_Zhijiedakai = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Zhijiedakai.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_FabuZhaopin
            // 
            this.btn_FabuZhaopin.Location = new System.Drawing.Point(0, 0);
            this.btn_FabuZhaopin.Name = "btn_FabuZhaopin";
            this.btn_FabuZhaopin.Size = new System.Drawing.Size(75, 23);
            this.btn_FabuZhaopin.TabIndex = 0;
            this.btn_FabuZhaopin.Text = "发布招聘";
            // 
            // lbl_tips
            // 
            this.lbl_tips.Location = new System.Drawing.Point(0, 38);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new System.Drawing.Size(36, 14);
            this.lbl_tips.TabIndex = 1;
            this.lbl_tips.Text = "消息栏";
            // 
            // chk_Zhijiedakai
            // 
            this.chk_Zhijiedakai.Location = new System.Drawing.Point(81, 3);
            this.chk_Zhijiedakai.Name = "chk_Zhijiedakai";
            this.chk_Zhijiedakai.Properties.Caption = "下次点击左边导航菜单直接打开网页";
            this.chk_Zhijiedakai.Size = new System.Drawing.Size(234, 19);
            this.chk_Zhijiedakai.TabIndex = 2;
            // 
            // xuc_FabuZhaopin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.chk_Zhijiedakai);
            this.Controls.Add(this.lbl_tips);
            this.Controls.Add(this.btn_FabuZhaopin);
            this.Name = "xuc_FabuZhaopin";
            this.Size = new System.Drawing.Size(848, 464);
            this.Load += new System.EventHandler(this.xuc_FabuZhaopin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chk_Zhijiedakai.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraEditors.LabelControl lbl_tips;
        public DevExpress.XtraEditors.SimpleButton btn_FabuZhaopin;
        public DevExpress.XtraEditors.CheckEdit chk_Zhijiedakai;

        private DevExpress.ExpressApp.XafApplication application;
        public DevExpress.ExpressApp.XafApplication Application { get { return application; } set { application = value; } }
    }
}
