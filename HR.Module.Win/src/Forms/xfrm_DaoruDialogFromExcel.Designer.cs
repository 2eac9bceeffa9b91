namespace HR.Module.Win.Forms
{
    partial class xfrm_DaoruDialogFromExcel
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
            this.lbl_XuanzeWenjian = new DevExpress.XtraEditors.LabelControl();
            this.btnEdit_XuanzeWenjian = new DevExpress.XtraEditors.ButtonEdit();
            this.lbl_tips = new DevExpress.XtraEditors.LabelControl();
            this.link_XiazaiMoban = new DevExpress.XtraEditors.HyperLinkEdit();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit_XuanzeWenjian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_XiazaiMoban.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_XuanzeWenjian
            // 
            this.lbl_XuanzeWenjian.Location = new System.Drawing.Point(22, 30);
            this.lbl_XuanzeWenjian.Name = "lbl_XuanzeWenjian";
            this.lbl_XuanzeWenjian.Size = new System.Drawing.Size(72, 14);
            this.lbl_XuanzeWenjian.TabIndex = 0;
            this.lbl_XuanzeWenjian.Text = "请选择文件：";
            // 
            // btnEdit_XuanzeWenjian
            // 
            this.btnEdit_XuanzeWenjian.Location = new System.Drawing.Point(96, 27);
            this.btnEdit_XuanzeWenjian.Name = "btnEdit_XuanzeWenjian";
            this.btnEdit_XuanzeWenjian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEdit_XuanzeWenjian.Size = new System.Drawing.Size(339, 21);
            this.btnEdit_XuanzeWenjian.TabIndex = 2;
            this.btnEdit_XuanzeWenjian.Click += new System.EventHandler(this.btnEdit_XuanzeWenjian_Click);
            // 
            // lbl_tips
            // 
            this.lbl_tips.Appearance.ForeColor = System.Drawing.Color.FromArgb(31, 71, 163);
            this.lbl_tips.Appearance.Options.UseForeColor = true;
            this.lbl_tips.Location = new System.Drawing.Point(22, 60);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new System.Drawing.Size(247, 14);
            this.lbl_tips.TabIndex = 0;
            this.lbl_tips.Text = "请将数据整理并添加到《{0}》后，上传即可。";
            // 
            // link_XiazaiMoban
            // 
            this.link_XiazaiMoban.CausesValidation = false;
            this.link_XiazaiMoban.EditValue = "点击下载";
            this.link_XiazaiMoban.Location = new System.Drawing.Point(22, 84);
            this.link_XiazaiMoban.Name = "link_XiazaiMoban";
            this.link_XiazaiMoban.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.link_XiazaiMoban.Properties.Appearance.Options.UseBackColor = true;
            this.link_XiazaiMoban.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.link_XiazaiMoban.Size = new System.Drawing.Size(368, 19);
            this.link_XiazaiMoban.TabIndex = 3;
            this.link_XiazaiMoban.Click += new System.EventHandler(this.link_XiazaiMoban_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(96, 115);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "立即导入";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(211, 115);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消操作";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xfrm_DaoruDialogFromExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 161);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.link_XiazaiMoban);
            this.Controls.Add(this.btnEdit_XuanzeWenjian);
            this.Controls.Add(this.lbl_tips);
            this.Controls.Add(this.lbl_XuanzeWenjian);
            this.Name = "xfrm_DaoruDialogFromExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入对话框";
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit_XuanzeWenjian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_XiazaiMoban.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbl_XuanzeWenjian;
        private DevExpress.XtraEditors.ButtonEdit btnEdit_XuanzeWenjian;
        private DevExpress.XtraEditors.LabelControl lbl_tips;
        private DevExpress.XtraEditors.HyperLinkEdit link_XiazaiMoban;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
