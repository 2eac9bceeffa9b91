/*
 * A modal dialog that collects six salary amounts and two yes/no flags for a bulk update. Each
 * spin editor starts at zero, steps by 10, is capped at 1,000,000 and does not accept empty input.
 * Pressing OK copies the editor values and checkbox states into private fields that the public
 * properties expose, then closes the dialog with DialogResult.OK. Callers should show the dialog
 * with ShowDialog and read the properties only when it returns OK. After Cancel, the fields keep
 * whatever they held before, which is zero and false on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Forms {
    /// <summary>
    /// 此窗体用于批量设置工资账套信息
    /// </summary>
    public class xfrm_PiliangShezhiGongziZhangtao : XtraForm {
        /// <summary>
        /// The editors are the only input. Nothing copies the backing fields into them, so setting
        /// a property before showing the dialog does not change what the user sees.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbl_GangweiGongzi;
        private DevExpress.XtraEditors.SpinEdit spin_GangweiGongzi;
        private DevExpress.XtraEditors.LabelControl lbl_JibieGongzi;
        private DevExpress.XtraEditors.SpinEdit spin_JibieGongzi;
        private DevExpress.XtraEditors.LabelControl lbl_GonglingGongzi;
        private DevExpress.XtraEditors.SpinEdit spin_GonglingGongzi;
        private DevExpress.XtraEditors.LabelControl lbl_XueliJintie;
        private DevExpress.XtraEditors.SpinEdit spin_XueliJintie;
        private DevExpress.XtraEditors.LabelControl lbl_JishuiGongzi;
        private DevExpress.XtraEditors.SpinEdit spin_JishuiGongzi;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit check_Jijian;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.CheckEdit check_Ticheng;
        private DevExpress.XtraEditors.SpinEdit spin_GangweiJintie;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// 设置返回的岗位工资金额
        /// </summary>
        private decimal _GangweiGongzi;
        /// <summary>
        /// 设置返回的岗位津贴金额
        /// </summary>
        private decimal _GangweiJintie;
        /// <summary>
        /// 设置返回的级别工资金额
        /// </summary>
        private decimal _JibieGongzi;
        /// <summary>
        /// 设置返回的工龄工资金额
        /// </summary>
        private decimal _GonglingGongzi;
        /// <summary>
        /// 设置返回的学历津贴金额
        /// </summary>
        private decimal _XueliJintie;
        /// <summary>
        /// 设置返回的计税工资金额
        /// </summary>
        private decimal _JishuiGongzi;
        /// <summary>
        /// 设置返回事否包括“提成”
        /// </summary>
        private bool _Ticheng;
        /// <summary>
        /// 设置返回事否包括“计件”
        /// </summary>
        private bool _Jijian;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // because the components it holds are managed objects.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        ///使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lbl_GangweiGongzi = new DevExpress.XtraEditors.LabelControl();
            this.spin_GangweiGongzi = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_JibieGongzi = new DevExpress.XtraEditors.LabelControl();
            this.spin_JibieGongzi = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_GonglingGongzi = new DevExpress.XtraEditors.LabelControl();
            this.spin_GonglingGongzi = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_XueliJintie = new DevExpress.XtraEditors.LabelControl();
            this.spin_XueliJintie = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_JishuiGongzi = new DevExpress.XtraEditors.LabelControl();
            this.spin_JishuiGongzi = new DevExpress.XtraEditors.SpinEdit();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.check_Jijian = new DevExpress.XtraEditors.CheckEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.check_Ticheng = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spin_GangweiJintie = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_GangweiGongzi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_JibieGongzi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_GonglingGongzi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_XueliJintie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_JishuiGongzi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Jijian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Ticheng.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_GangweiJintie.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_GangweiGongzi
            // 
            this.lbl_GangweiGongzi.Location = new System.Drawing.Point(23, 29);
            this.lbl_GangweiGongzi.Name = "lbl_GangweiGongzi";
            this.lbl_GangweiGongzi.Size = new System.Drawing.Size(52, 14);
            this.lbl_GangweiGongzi.TabIndex = 0;
            this.lbl_GangweiGongzi.Text = "岗位工资:";
            // 
            // spin_GangweiGongzi
            // 
            this.spin_GangweiGongzi.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_GangweiGongzi.Location = new System.Drawing.Point(81, 26);
            this.spin_GangweiGongzi.Name = "spin_GangweiGongzi";
            this.spin_GangweiGongzi.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spin_GangweiGongzi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_GangweiGongzi.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_GangweiGongzi.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spin_GangweiGongzi.Properties.ValidateOnEnterKey = true;
            this.spin_GangweiGongzi.Size = new System.Drawing.Size(111, 23);
            this.spin_GangweiGongzi.TabIndex = 1;
            // 
            // lbl_JibieGongzi
            // 
            this.lbl_JibieGongzi.Location = new System.Drawing.Point(23, 69);
            this.lbl_JibieGongzi.Name = "lbl_JibieGongzi";
            this.lbl_JibieGongzi.Size = new System.Drawing.Size(52, 14);
            this.lbl_JibieGongzi.TabIndex = 4;
            this.lbl_JibieGongzi.Text = "级别工资:";
            // 
            // spin_JibieGongzi
            // 
            this.spin_JibieGongzi.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_JibieGongzi.Location = new System.Drawing.Point(81, 66);
            this.spin_JibieGongzi.Name = "spin_JibieGongzi";
            this.spin_JibieGongzi.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spin_JibieGongzi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_JibieGongzi.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_JibieGongzi.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spin_JibieGongzi.Properties.ValidateOnEnterKey = true;
            this.spin_JibieGongzi.Size = new System.Drawing.Size(111, 23);
            this.spin_JibieGongzi.TabIndex = 5;
            // 
            // lbl_GonglingGongzi
            // 
            this.lbl_GonglingGongzi.Location = new System.Drawing.Point(219, 68);
            this.lbl_GonglingGongzi.Name = "lbl_GonglingGongzi";
            this.lbl_GonglingGongzi.Size = new System.Drawing.Size(52, 14);
            this.lbl_GonglingGongzi.TabIndex = 6;
            this.lbl_GonglingGongzi.Text = "工龄工资:";
            // 
            // spin_GonglingGongzi
            // 
            this.spin_GonglingGongzi.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_GonglingGongzi.Location = new System.Drawing.Point(277, 65);
            this.spin_GonglingGongzi.Name = "spin_GonglingGongzi";
            this.spin_GonglingGongzi.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spin_GonglingGongzi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_GonglingGongzi.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_GonglingGongzi.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spin_GonglingGongzi.Properties.ValidateOnEnterKey = true;
            this.spin_GonglingGongzi.Size = new System.Drawing.Size(111, 23);
            this.spin_GonglingGongzi.TabIndex = 7;
            // 
            // lbl_XueliJintie
            // 
            this.lbl_XueliJintie.Location = new System.Drawing.Point(23, 110);
            this.lbl_XueliJintie.Name = "lbl_XueliJintie";
            this.lbl_XueliJintie.Size = new System.Drawing.Size(52, 14);
            this.lbl_XueliJintie.TabIndex = 8;
            this.lbl_XueliJintie.Text = "学历津贴:";
            // 
            // spin_XueliJintie
            // 
            this.spin_XueliJintie.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_XueliJintie.Location = new System.Drawing.Point(81, 107);
            this.spin_XueliJintie.Name = "spin_XueliJintie";
            this.spin_XueliJintie.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spin_XueliJintie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_XueliJintie.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_XueliJintie.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spin_XueliJintie.Properties.ValidateOnEnterKey = true;
            this.spin_XueliJintie.Size = new System.Drawing.Size(111, 23);
            this.spin_XueliJintie.TabIndex = 9;
            // 
            // lbl_JishuiGongzi
            // 
            this.lbl_JishuiGongzi.Location = new System.Drawing.Point(219, 109);
            this.lbl_JishuiGongzi.Name = "lbl_JishuiGongzi";
            this.lbl_JishuiGongzi.Size = new System.Drawing.Size(52, 14);
            this.lbl_JishuiGongzi.TabIndex = 10;
            this.lbl_JishuiGongzi.Text = "计税工资:";
            // 
            // spin_JishuiGongzi
            // 
            this.spin_JishuiGongzi.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_JishuiGongzi.Location = new System.Drawing.Point(277, 106);
            this.spin_JishuiGongzi.Name = "spin_JishuiGongzi";
            this.spin_JishuiGongzi.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spin_JishuiGongzi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_JishuiGongzi.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_JishuiGongzi.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spin_JishuiGongzi.Properties.ValidateOnEnterKey = true;
            this.spin_JishuiGongzi.Size = new System.Drawing.Size(111, 23);
            this.spin_JishuiGongzi.TabIndex = 11;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(81, 183);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 23);
            this.btn_OK.TabIndex = 15;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(219, 183);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 23);
            this.btn_Cancel.TabIndex = 16;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(23, 149);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "是否包括:";
            // 
            // check_Jijian
            // 
            this.check_Jijian.Location = new System.Drawing.Point(79, 147);
            this.check_Jijian.Name = "check_Jijian";
            this.check_Jijian.Properties.Caption = "计件";
            this.check_Jijian.Size = new System.Drawing.Size(60, 19);
            this.check_Jijian.TabIndex = 13;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // check_Ticheng
            // 
            this.check_Ticheng.Location = new System.Drawing.Point(145, 147);
            this.check_Ticheng.Name = "check_Ticheng";
            this.check_Ticheng.Properties.Caption = "提成";
            this.check_Ticheng.Size = new System.Drawing.Size(47, 19);
            this.check_Ticheng.TabIndex = 14;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(219, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "岗位津贴:";
            // 
            // spin_GangweiJintie
            // 
            this.spin_GangweiJintie.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_GangweiJintie.Location = new System.Drawing.Point(277, 26);
            this.spin_GangweiJintie.Name = "spin_GangweiJintie";
            this.spin_GangweiJintie.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spin_GangweiJintie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_GangweiJintie.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_GangweiJintie.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spin_GangweiJintie.Properties.ValidateOnEnterKey = true;
            this.spin_GangweiJintie.Size = new System.Drawing.Size(111, 23);
            this.spin_GangweiJintie.TabIndex = 3;
            // 
            // xfrm_PiliangShezhiGongziZhangtao
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(414, 230);
            this.Controls.Add(this.check_Ticheng);
            this.Controls.Add(this.check_Jijian);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.spin_XueliJintie);
            this.Controls.Add(this.lbl_XueliJintie);
            this.Controls.Add(this.spin_JibieGongzi);
            this.Controls.Add(this.spin_GangweiJintie);
            this.Controls.Add(this.spin_JishuiGongzi);
            this.Controls.Add(this.spin_GonglingGongzi);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbl_JishuiGongzi);
            this.Controls.Add(this.lbl_JibieGongzi);
            this.Controls.Add(this.lbl_GonglingGongzi);
            this.Controls.Add(this.spin_GangweiGongzi);
            this.Controls.Add(this.lbl_GangweiGongzi);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(430, 268);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(430, 268);
            this.Name = "xfrm_PiliangShezhiGongziZhangtao";
            this.Text = "请设置账套信息";
            ((System.ComponentModel.ISupportInitialize)(this.spin_GangweiGongzi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_JibieGongzi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_GonglingGongzi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_XueliJintie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_JishuiGongzi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Jijian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Ticheng.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_GangweiJintie.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region public 属性
        /// <summary>
        /// 岗位工资金额
        /// </summary>
        public decimal GangweiGongzi {
            // Plain pass-through. The field is written only here or by btn_OK_Click.
            get { return _GangweiGongzi; }
            set { _GangweiGongzi = value; }
        }
        /// <summary>
        /// 岗位津贴金额
        /// </summary>
        public decimal GangweiJintie {
            get { return _GangweiJintie; }
            set { _GangweiJintie = value; }
        }
        /// <summary>
        /// 级别工资金额
        /// </summary>
        public decimal JibieGongzi {
            get { return _JibieGongzi; }
            set { _JibieGongzi = value; }
        }
        /// <summary>
        /// 工龄工资金额
        /// </summary>
        public decimal GonglingGongzi {
            get { return _GonglingGongzi; }
            set { _GonglingGongzi = value; }
        }
        /// <summary>
        /// 学历津贴金额
        /// </summary>
        public decimal XueliJintie {
            get { return _XueliJintie; }
            set { _XueliJintie = value; }
        }
        /// <summary>
        /// 计税工资金额
        /// </summary>
        public decimal JishuiGongzi {
            get { return _JishuiGongzi; }
            set { _JishuiGongzi = value; }
        }
        /// <summary>
        /// 是否包括提成
        /// </summary>
        public bool Ticheng {
            get { return _Ticheng; }
            set { _Ticheng = value; }
        }
        /// <summary>
        /// 是否包括计件
        /// </summary>
        public bool Jijian {
            get { return _Jijian; }
            set { _Jijian = value; }
        }
        #endregion
        /// <summary>
        /// Holds the error provider so that Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 初始化 xfrm_PiliangShezhiGongziZhangtao 类的新实例。
        /// </summary>
        public xfrm_PiliangShezhiGongziZhangtao() {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e) {
            // AllowNullInput is False, so Value always holds a decimal no larger than MaxValue and
            // needs no null check.
            GangweiGongzi = spin_GangweiGongzi.Value;
            GangweiJintie = spin_GangweiJintie.Value;
            GonglingGongzi = spin_GonglingGongzi.Value;
            XueliJintie = spin_XueliJintie.Value;
            JishuiGongzi = spin_JishuiGongzi.Value;
            JibieGongzi = spin_JibieGongzi.Value;
            Ticheng = check_Ticheng.Checked;
            Jijian = check_Jijian.Checked;
            // ShowDialog returns this value to the caller. On a modal form, setting it already
            // ends the dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e) {
            // btn_Cancel carries DialogResult.Cancel and is the form's CancelButton, so both this
            // button and the Escape key end a modal dialog with Cancel and leave the properties
            // unchanged.
            this.Close();
        }

    }
}
