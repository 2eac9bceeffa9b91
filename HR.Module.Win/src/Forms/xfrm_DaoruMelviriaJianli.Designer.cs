namespace HR.Module.Win.Forms
{
    partial class xfrm_DaoruMelviriaJianli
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
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_NO = new DevExpress.XtraEditors.TextEdit();
            this.btn_Download = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "简历编号：";
            // 
            // txt_NO
            // 
            this.txt_NO.Location = new System.Drawing.Point(88, 31);
            this.txt_NO.Name = "txt_NO";
            this.txt_NO.Size = new System.Drawing.Size(178, 21);
            this.txt_NO.TabIndex = 1;
            // 
            // btn_Download
            // 
            this.btn_Download.Location = new System.Drawing.Point(88, 76);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(75, 23);
            this.btn_Download.TabIndex = 2;
            this.btn_Download.Text = "确定";
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(191, 76);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Cancel.TabIndex = 3;
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // xfrm_DaoruMelviriaJianli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 143);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.txt_NO);
            this.Controls.Add(this.labelControl1);
            this.Name = "xfrm_DaoruMelviriaJianli";
            this.Text = "导入单个简历";
            ((System.ComponentModel.ISupportInitialize)(this.txt_NO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_NO;
        private DevExpress.XtraEditors.SimpleButton btn_Download;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
    }
}
