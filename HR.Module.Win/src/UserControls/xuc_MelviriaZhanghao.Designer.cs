namespace HR.Module.Win.UserControls
{
    partial class xuc_MelviriaZhanghao
    {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_YanzhengMelviriaZhanghao = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.web_browser = new System.Windows.Forms.WebBrowser();
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel_content = new System.Windows.Forms.Panel();
            this.xtraScrollableControl1.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_content.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_YanzhengMelviriaZhanghao
            // 
            this.btn_YanzhengMelviriaZhanghao.Location = new System.Drawing.Point(0, 0);
            this.btn_YanzhengMelviriaZhanghao.Name = "btn_YanzhengMelviriaZhanghao";
            this.btn_YanzhengMelviriaZhanghao.Size = new System.Drawing.Size(97, 23);
            this.btn_YanzhengMelviriaZhanghao.TabIndex = 0;
            this.btn_YanzhengMelviriaZhanghao.Text = "验证账号";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.web_browser);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1680, 862);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // web_browser
            // 
            this.web_browser.AllowNavigation = false;
            this.web_browser.AllowWebBrowserDrop = false;
            this.web_browser.CausesValidation = false;
            this.web_browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.web_browser.IsWebBrowserContextMenuEnabled = false;
            this.web_browser.Location = new System.Drawing.Point(0, 0);
            this.web_browser.Margin = new System.Windows.Forms.Padding(0);
            this.web_browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_browser.Name = "web_browser";
            this.web_browser.ScrollBarsEnabled = false;
            this.web_browser.Size = new System.Drawing.Size(1680, 862);
            this.web_browser.TabIndex = 0;
            this.web_browser.WebBrowserShortcutsEnabled = false;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.btn_YanzhengMelviriaZhanghao);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1680, 38);
            this.panel_top.TabIndex = 2;
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.xtraScrollableControl1);
            this.panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_content.Location = new System.Drawing.Point(0, 38);
            this.panel_content.Name = "panel_content";
            this.panel_content.Size = new System.Drawing.Size(1680, 862);
            this.panel_content.TabIndex = 3;
            // 
            // xuc_MelviriaZhanghao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_top);
            this.Name = "xuc_MelviriaZhanghao";
            this.Size = new System.Drawing.Size(1680, 900);
            this.Load += new System.EventHandler(this.xuc_MelviriaZhanghao_Load);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.panel_content.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.WebBrowser web_browser;
        public DevExpress.XtraEditors.SimpleButton btn_YanzhengMelviriaZhanghao;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_content;
    }
}
