namespace HR.Module.Win.Forms
{
    partial class xfrm_XuanzeHetongRiqi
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
            this.dateEdit_Begin = new DevExpress.XtraEditors.DateEdit();
            this.lbl_BeginDate = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_End = new DevExpress.XtraEditors.DateEdit();
            this.lbl_EndDate = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_QixianLeixing = new DevExpress.XtraEditors.LabelControl();
            this.cmb_QixianLeixing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_Zhuangtai = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Nianxian = new DevExpress.XtraEditors.LabelControl();
            this.spin_NianXian = new DevExpress.XtraEditors.SpinEdit();
            this.chk_GengxinYuangong = new DevExpress.XtraEditors.CheckEdit();
            this.lookUp_Zhuangtai = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Begin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Begin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_End.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_QixianLeixing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_NianXian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_GengxinYuangong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp_Zhuangtai.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit_Begin
            // 
            this.dateEdit_Begin.EditValue = null;
            this.dateEdit_Begin.Location = new System.Drawing.Point(315, 29);
            this.dateEdit_Begin.Name = "dateEdit_Begin";
            this.dateEdit_Begin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Begin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Begin.Size = new System.Drawing.Size(154, 21);
            this.dateEdit_Begin.TabIndex = 1;
            // 
            // lbl_BeginDate
            // 
            this.lbl_BeginDate.Location = new System.Drawing.Point(253, 32);
            this.lbl_BeginDate.Name = "lbl_BeginDate";
            this.lbl_BeginDate.Size = new System.Drawing.Size(56, 14);
            this.lbl_BeginDate.TabIndex = 1;
            this.lbl_BeginDate.Text = "开始日期: ";
            // 
            // dateEdit_End
            // 
            this.dateEdit_End.EditValue = null;
            this.dateEdit_End.Location = new System.Drawing.Point(75, 71);
            this.dateEdit_End.Name = "dateEdit_End";
            this.dateEdit_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_End.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_End.Size = new System.Drawing.Size(154, 21);
            this.dateEdit_End.TabIndex = 2;
            // 
            // lbl_EndDate
            // 
            this.lbl_EndDate.Location = new System.Drawing.Point(12, 74);
            this.lbl_EndDate.Name = "lbl_EndDate";
            this.lbl_EndDate.Size = new System.Drawing.Size(56, 14);
            this.lbl_EndDate.TabIndex = 1;
            this.lbl_EndDate.Text = "结束日期: ";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(144, 165);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_OK.TabIndex = 6;
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(253, 165);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Cancel.TabIndex = 7;
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // lbl_QixianLeixing
            // 
            this.lbl_QixianLeixing.Location = new System.Drawing.Point(12, 32);
            this.lbl_QixianLeixing.Name = "lbl_QixianLeixing";
            this.lbl_QixianLeixing.Size = new System.Drawing.Size(56, 14);
            this.lbl_QixianLeixing.TabIndex = 1;
            this.lbl_QixianLeixing.Text = "期限类型: ";
            // 
            // cmb_QixianLeixing
            // 
            this.cmb_QixianLeixing.Location = new System.Drawing.Point(75, 29);
            this.cmb_QixianLeixing.Name = "cmb_QixianLeixing";
            this.cmb_QixianLeixing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_QixianLeixing.Properties.Items.AddRange(new object[] {
            "有固定期限",
            "无固定期限",
            "以完成特定任务为期限"});
            this.cmb_QixianLeixing.Size = new System.Drawing.Size(154, 21);
            this.cmb_QixianLeixing.TabIndex = 0;
            this.cmb_QixianLeixing.SelectedIndexChanged += new System.EventHandler(this.cmb_QixianLeixing_SelectedIndexChanged);
            // 
            // lbl_Zhuangtai
            // 
            this.lbl_Zhuangtai.Location = new System.Drawing.Point(253, 78);
            this.lbl_Zhuangtai.Name = "lbl_Zhuangtai";
            this.lbl_Zhuangtai.Size = new System.Drawing.Size(56, 14);
            this.lbl_Zhuangtai.TabIndex = 1;
            this.lbl_Zhuangtai.Text = "合同状态: ";
            // 
            // lbl_Nianxian
            // 
            this.lbl_Nianxian.Location = new System.Drawing.Point(12, 113);
            this.lbl_Nianxian.Name = "lbl_Nianxian";
            this.lbl_Nianxian.Size = new System.Drawing.Size(56, 14);
            this.lbl_Nianxian.TabIndex = 1;
            this.lbl_Nianxian.Text = "合同年限: ";
            // 
            // spin_NianXian
            // 
            this.spin_NianXian.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_NianXian.Location = new System.Drawing.Point(74, 110);
            this.spin_NianXian.Name = "spin_NianXian";
            this.spin_NianXian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_NianXian.Size = new System.Drawing.Size(154, 21);
            this.spin_NianXian.TabIndex = 4;
            // 
            // chk_GengxinYuangong
            // 
            this.chk_GengxinYuangong.Location = new System.Drawing.Point(251, 112);
            this.chk_GengxinYuangong.Name = "chk_GengxinYuangong";
            this.chk_GengxinYuangong.Properties.Caption = "自动更新员工资料";
            this.chk_GengxinYuangong.Size = new System.Drawing.Size(127, 19);
            this.chk_GengxinYuangong.TabIndex = 5;
            // 
            // lookUp_Zhuangtai
            // 
            this.lookUp_Zhuangtai.Location = new System.Drawing.Point(315, 75);
            this.lookUp_Zhuangtai.Name = "lookUp_Zhuangtai";
            this.lookUp_Zhuangtai.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUp_Zhuangtai.Properties.NullText = "";
            this.lookUp_Zhuangtai.Size = new System.Drawing.Size(154, 21);
            this.lookUp_Zhuangtai.TabIndex = 3;
            // 
            // xfrm_XuanzeHetongRiqi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 223);
            this.Controls.Add(this.lookUp_Zhuangtai);
            this.Controls.Add(this.chk_GengxinYuangong);
            this.Controls.Add(this.spin_NianXian);
            this.Controls.Add(this.cmb_QixianLeixing);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.lbl_Nianxian);
            this.Controls.Add(this.lbl_Zhuangtai);
            this.Controls.Add(this.lbl_QixianLeixing);
            this.Controls.Add(this.lbl_EndDate);
            this.Controls.Add(this.lbl_BeginDate);
            this.Controls.Add(this.dateEdit_End);
            this.Controls.Add(this.dateEdit_Begin);
            this.Name = "xfrm_XuanzeHetongRiqi";
            this.Text = "第二步，设定合同信息";
            this.Load += new System.EventHandler(this.xfrm_XuanzeHetongRiqi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Begin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Begin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_End.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_QixianLeixing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_NianXian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_GengxinYuangong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp_Zhuangtai.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.DateEdit dateEdit_Begin;
        private DevExpress.XtraEditors.LabelControl lbl_BeginDate;
        private DevExpress.XtraEditors.DateEdit dateEdit_End;
        private DevExpress.XtraEditors.LabelControl lbl_EndDate;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.LabelControl lbl_QixianLeixing;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_QixianLeixing;
        private DevExpress.XtraEditors.LabelControl lbl_Zhuangtai;
        private DevExpress.XtraEditors.LabelControl lbl_Nianxian;
        private DevExpress.XtraEditors.SpinEdit spin_NianXian;
        private DevExpress.XtraEditors.CheckEdit chk_GengxinYuangong;
        private DevExpress.XtraEditors.LookUpEdit lookUp_Zhuangtai;
    }
}
