namespace HR.Module.Win.Forms
{
    partial class xfrm_XuanzeBaoxianZhangtao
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_BaoxianZhangtao = new DevExpress.XtraEditors.LabelControl();
            this.lookup_Zhangtao = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_CanbaoRiqi = new DevExpress.XtraEditors.LabelControl();
            this.date_CanbaoRiqi = new DevExpress.XtraEditors.DateEdit();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.lbl_Zhuangtai = new DevExpress.XtraEditors.LabelControl();
            this.lookup_Zhuangtai = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_Zhangtao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_CanbaoRiqi.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_CanbaoRiqi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_Zhuangtai.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_BaoxianZhangtao
            // 
            this.lbl_BaoxianZhangtao.Location = new System.Drawing.Point(22, 29);
            this.lbl_BaoxianZhangtao.Name = "lbl_BaoxianZhangtao";
            this.lbl_BaoxianZhangtao.Size = new System.Drawing.Size(52, 14);
            this.lbl_BaoxianZhangtao.TabIndex = 0;
            this.lbl_BaoxianZhangtao.Text = "社保账套:";
            // 
            // lookup_Zhangtao
            // 
            this.lookup_Zhangtao.Location = new System.Drawing.Point(83, 26);
            this.lookup_Zhangtao.Name = "lookup_Zhangtao";
            this.lookup_Zhangtao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookup_Zhangtao.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "账套名称")});
            this.lookup_Zhangtao.Properties.NullText = "";
            this.lookup_Zhangtao.Size = new System.Drawing.Size(175, 21);
            this.lookup_Zhangtao.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(83, 155);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lbl_CanbaoRiqi
            // 
            this.lbl_CanbaoRiqi.Location = new System.Drawing.Point(22, 70);
            this.lbl_CanbaoRiqi.Name = "lbl_CanbaoRiqi";
            this.lbl_CanbaoRiqi.Size = new System.Drawing.Size(52, 14);
            this.lbl_CanbaoRiqi.TabIndex = 0;
            this.lbl_CanbaoRiqi.Text = "参保日期:";
            // 
            // date_CanbaoRiqi
            // 
            this.date_CanbaoRiqi.EditValue = null;
            this.date_CanbaoRiqi.Location = new System.Drawing.Point(83, 67);
            this.date_CanbaoRiqi.Name = "date_CanbaoRiqi";
            this.date_CanbaoRiqi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_CanbaoRiqi.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_CanbaoRiqi.Size = new System.Drawing.Size(175, 21);
            this.date_CanbaoRiqi.TabIndex = 3;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(183, 155);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // lbl_Zhuangtai
            // 
            this.lbl_Zhuangtai.Location = new System.Drawing.Point(22, 111);
            this.lbl_Zhuangtai.Name = "lbl_Zhuangtai";
            this.lbl_Zhuangtai.Size = new System.Drawing.Size(52, 14);
            this.lbl_Zhuangtai.TabIndex = 0;
            this.lbl_Zhuangtai.Text = "参保状态:";
            // 
            // lookup_Zhuangtai
            // 
            this.lookup_Zhuangtai.Location = new System.Drawing.Point(83, 108);
            this.lookup_Zhuangtai.Name = "lookup_Zhuangtai";
            this.lookup_Zhuangtai.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookup_Zhuangtai.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "参保状态")});
            this.lookup_Zhuangtai.Properties.NullText = "";
            this.lookup_Zhuangtai.Size = new System.Drawing.Size(175, 21);
            this.lookup_Zhuangtai.TabIndex = 1;
            // 
            // xfrm_XuanzeBaoxianZhangtao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.date_CanbaoRiqi);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lookup_Zhuangtai);
            this.Controls.Add(this.lookup_Zhangtao);
            this.Controls.Add(this.lbl_Zhuangtai);
            this.Controls.Add(this.lbl_CanbaoRiqi);
            this.Controls.Add(this.lbl_BaoxianZhangtao);
            this.Name = "xfrm_XuanzeBaoxianZhangtao";
            this.Text = "第二步，请选择社保账套";
            this.Load += new System.EventHandler(this.xfrm_XuanzeBaoxianZhangtao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookup_Zhangtao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_CanbaoRiqi.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_CanbaoRiqi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookup_Zhuangtai.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.ExpressApp.ObjectSpace os;
        private DevExpress.XtraEditors.LabelControl lbl_BaoxianZhangtao;
        private DevExpress.XtraEditors.LookUpEdit lookup_Zhangtao;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.LabelControl lbl_CanbaoRiqi;
        private DevExpress.XtraEditors.DateEdit date_CanbaoRiqi;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl lbl_Zhuangtai;
        private DevExpress.XtraEditors.LookUpEdit lookup_Zhuangtai;
    }
}
