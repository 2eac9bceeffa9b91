using System;
using HR.Module.Info;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using HR.Module.Renshi;
namespace HR.Module.Win.UserControls
{
    partial class xuc_Home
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Alerter.AlertButton alertButton1 = new DevExpress.XtraBars.Alerter.AlertButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xuc_Home));
            this.panel_Right = new System.Windows.Forms.Panel();
            this.link_Shengri_Week = new DevExpress.XtraEditors.HyperLinkEdit();
            this.link_YuangongGuanzhu_Today = new DevExpress.XtraEditors.HyperLinkEdit();
            this.link_HetongTixing_30Days = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lbl_XiaoxiTixing = new DevExpress.XtraEditors.LabelControl();
            this.btn_MingpianGuanli = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SusheGuanli = new DevExpress.XtraEditors.SimpleButton();
            this.btn_PeixunXuqiu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ZhaopinJihua = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ZhiweiShezhi = new DevExpress.XtraEditors.SimpleButton();
            this.btn_BumenShezhi = new DevExpress.XtraEditors.SimpleButton();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.pnl_advanced = new System.Windows.Forms.Panel();
            this.pnl_advanced_title = new System.Windows.Forms.Panel();
            this.btn_Jixiao = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Fuli = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Daiyu = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Jijian = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Peixun = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Ticheng = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Kaoqin = new DevExpress.XtraEditors.SimpleButton();
            this.pnl_basic = new System.Windows.Forms.Panel();
            this.pnl_basic_title = new System.Windows.Forms.Panel();
            this.btn_Baobiao = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WendangMoban = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ZhengceFagui = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ShebaoGuanli = new DevExpress.XtraEditors.SimpleButton();
            this.btn_HetongGuanli = new DevExpress.XtraEditors.SimpleButton();
            this.btn_YuangongZiliao = new DevExpress.XtraEditors.SimpleButton();
            this.btn_RencaiChubei = new DevExpress.XtraEditors.SimpleButton();
            this.btn_MelviriaZhaopin = new DevExpress.XtraEditors.SimpleButton();
            this.alert_YingpinJianli = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.panel_Header = new System.Windows.Forms.Panel();
            this.lbl_QiyeMingcheng = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_date = new DevExpress.XtraEditors.LabelControl();
            this.panel_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.link_Shengri_Week.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_YuangongGuanzhu_Today.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_HetongTixing_30Days.Properties)).BeginInit();
            this.panel_Main.SuspendLayout();
            this.pnl_advanced.SuspendLayout();
            this.pnl_basic.SuspendLayout();
            this.panel_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Right
            // 
            this.panel_Right.Controls.Add(this.link_Shengri_Week);
            this.panel_Right.Controls.Add(this.link_YuangongGuanzhu_Today);
            this.panel_Right.Controls.Add(this.link_HetongTixing_30Days);
            this.panel_Right.Controls.Add(this.lbl_XiaoxiTixing);
            this.panel_Right.Controls.Add(this.btn_MingpianGuanli);
            this.panel_Right.Controls.Add(this.btn_SusheGuanli);
            this.panel_Right.Controls.Add(this.btn_PeixunXuqiu);
            this.panel_Right.Controls.Add(this.btn_ZhaopinJihua);
            this.panel_Right.Controls.Add(this.btn_ZhiweiShezhi);
            this.panel_Right.Controls.Add(this.btn_BumenShezhi);
            this.panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Right.Location = new System.Drawing.Point(601, 90);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(199, 510);
            this.panel_Right.TabIndex = 2;
            this.panel_Right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Right_Paint);
            // 
            // link_Shengri_Week
            // 
            this.link_Shengri_Week.CausesValidation = false;
            this.link_Shengri_Week.EditValue = "本周过生日的员工(18)";
            this.link_Shengri_Week.Location = new System.Drawing.Point(29, 369);
            this.link_Shengri_Week.Margin = new System.Windows.Forms.Padding(0);
            this.link_Shengri_Week.Name = "link_Shengri_Week";
            this.link_Shengri_Week.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.link_Shengri_Week.Properties.Appearance.Options.UseBackColor = true;
            this.link_Shengri_Week.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.link_Shengri_Week.Size = new System.Drawing.Size(159, 19);
            this.link_Shengri_Week.TabIndex = 7;
            // 
            // link_YuangongGuanzhu_Today
            // 
            this.link_YuangongGuanzhu_Today.CausesValidation = false;
            this.link_YuangongGuanzhu_Today.EditValue = "今日关注员工(10)";
            this.link_YuangongGuanzhu_Today.Location = new System.Drawing.Point(29, 416);
            this.link_YuangongGuanzhu_Today.Margin = new System.Windows.Forms.Padding(0);
            this.link_YuangongGuanzhu_Today.Name = "link_YuangongGuanzhu_Today";
            this.link_YuangongGuanzhu_Today.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.link_YuangongGuanzhu_Today.Properties.Appearance.Options.UseBackColor = true;
            this.link_YuangongGuanzhu_Today.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.link_YuangongGuanzhu_Today.Size = new System.Drawing.Size(159, 19);
            this.link_YuangongGuanzhu_Today.TabIndex = 7;
            // 
            // link_HetongTixing_30Days
            // 
            this.link_HetongTixing_30Days.CausesValidation = false;
            this.link_HetongTixing_30Days.EditValue = "30天内合同到期员工(10)";
            this.link_HetongTixing_30Days.Location = new System.Drawing.Point(29, 393);
            this.link_HetongTixing_30Days.Margin = new System.Windows.Forms.Padding(0);
            this.link_HetongTixing_30Days.Name = "link_HetongTixing_30Days";
            this.link_HetongTixing_30Days.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.link_HetongTixing_30Days.Properties.Appearance.Options.UseBackColor = true;
            this.link_HetongTixing_30Days.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.link_HetongTixing_30Days.Size = new System.Drawing.Size(159, 19);
            this.link_HetongTixing_30Days.TabIndex = 7;
            // 
            // lbl_XiaoxiTixing
            // 
            this.lbl_XiaoxiTixing.Appearance.Font = new System.Drawing.Font("华文宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_XiaoxiTixing.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbl_XiaoxiTixing.Appearance.Options.UseFont = true;
            this.lbl_XiaoxiTixing.Appearance.Options.UseForeColor = true;
            this.lbl_XiaoxiTixing.Location = new System.Drawing.Point(29, 332);
            this.lbl_XiaoxiTixing.Name = "lbl_XiaoxiTixing";
            this.lbl_XiaoxiTixing.Size = new System.Drawing.Size(88, 23);
            this.lbl_XiaoxiTixing.TabIndex = 6;
            this.lbl_XiaoxiTixing.Text = "消息提醒";
            // 
            // btn_MingpianGuanli
            // 
            this.btn_MingpianGuanli.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_MingpianGuanli.Appearance.Options.UseFont = true;
            this.btn_MingpianGuanli.Location = new System.Drawing.Point(47, 273);
            this.btn_MingpianGuanli.Name = "btn_MingpianGuanli";
            this.btn_MingpianGuanli.Size = new System.Drawing.Size(120, 32);
            this.btn_MingpianGuanli.TabIndex = 5;
            this.btn_MingpianGuanli.Text = "名片管理";
            // 
            // btn_SusheGuanli
            // 
            this.btn_SusheGuanli.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_SusheGuanli.Appearance.Options.UseFont = true;
            this.btn_SusheGuanli.Location = new System.Drawing.Point(47, 225);
            this.btn_SusheGuanli.Name = "btn_SusheGuanli";
            this.btn_SusheGuanli.Size = new System.Drawing.Size(120, 32);
            this.btn_SusheGuanli.TabIndex = 4;
            this.btn_SusheGuanli.Text = "宿舍管理";
            // 
            // btn_PeixunXuqiu
            // 
            this.btn_PeixunXuqiu.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_PeixunXuqiu.Appearance.Options.UseFont = true;
            this.btn_PeixunXuqiu.Location = new System.Drawing.Point(47, 174);
            this.btn_PeixunXuqiu.Name = "btn_PeixunXuqiu";
            this.btn_PeixunXuqiu.Size = new System.Drawing.Size(120, 32);
            this.btn_PeixunXuqiu.TabIndex = 3;
            this.btn_PeixunXuqiu.Text = "培训需求";
            // 
            // btn_ZhaopinJihua
            // 
            this.btn_ZhaopinJihua.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_ZhaopinJihua.Appearance.Options.UseFont = true;
            this.btn_ZhaopinJihua.Location = new System.Drawing.Point(47, 128);
            this.btn_ZhaopinJihua.Name = "btn_ZhaopinJihua";
            this.btn_ZhaopinJihua.Size = new System.Drawing.Size(120, 32);
            this.btn_ZhaopinJihua.TabIndex = 2;
            this.btn_ZhaopinJihua.Text = "招聘计划";
            // 
            // btn_ZhiweiShezhi
            // 
            this.btn_ZhiweiShezhi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_ZhiweiShezhi.Appearance.Options.UseFont = true;
            this.btn_ZhiweiShezhi.Location = new System.Drawing.Point(47, 81);
            this.btn_ZhiweiShezhi.Name = "btn_ZhiweiShezhi";
            this.btn_ZhiweiShezhi.Size = new System.Drawing.Size(120, 32);
            this.btn_ZhiweiShezhi.TabIndex = 1;
            this.btn_ZhiweiShezhi.Text = "职位设置";
            // 
            // btn_BumenShezhi
            // 
            this.btn_BumenShezhi.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btn_BumenShezhi.Appearance.Options.UseFont = true;
            this.btn_BumenShezhi.Location = new System.Drawing.Point(47, 30);
            this.btn_BumenShezhi.Name = "btn_BumenShezhi";
            this.btn_BumenShezhi.Size = new System.Drawing.Size(120, 32);
            this.btn_BumenShezhi.TabIndex = 0;
            this.btn_BumenShezhi.Text = "部门设置";
            // 
            // panel_Main
            // 
            this.panel_Main.AutoScroll = true;
            this.panel_Main.Controls.Add(this.pnl_advanced);
            this.panel_Main.Controls.Add(this.pnl_basic);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 90);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(601, 510);
            this.panel_Main.TabIndex = 1;
            // 
            // pnl_advanced
            // 
            this.pnl_advanced.Controls.Add(this.pnl_advanced_title);
            this.pnl_advanced.Controls.Add(this.btn_Jixiao);
            this.pnl_advanced.Controls.Add(this.btn_Fuli);
            this.pnl_advanced.Controls.Add(this.btn_Daiyu);
            this.pnl_advanced.Controls.Add(this.btn_Jijian);
            this.pnl_advanced.Controls.Add(this.btn_Peixun);
            this.pnl_advanced.Controls.Add(this.btn_Ticheng);
            this.pnl_advanced.Controls.Add(this.btn_Kaoqin);
            this.pnl_advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_advanced.Location = new System.Drawing.Point(0, 245);
            this.pnl_advanced.Name = "pnl_advanced";
            this.pnl_advanced.Size = new System.Drawing.Size(601, 265);
            this.pnl_advanced.TabIndex = 1;
            // 
            // pnl_advanced_title
            // 
            this.pnl_advanced_title.BackColor = System.Drawing.Color.Transparent;
            this.pnl_advanced_title.BackgroundImage = global::HR.Module.Win.Properties.Resources.advance_application;
            this.pnl_advanced_title.Location = new System.Drawing.Point(33, 28);
            this.pnl_advanced_title.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_advanced_title.Name = "pnl_advanced_title";
            this.pnl_advanced_title.Size = new System.Drawing.Size(31, 108);
            this.pnl_advanced_title.TabIndex = 0;
            // 
            // btn_Jixiao
            // 
            this.btn_Jixiao.Image = global::HR.Module.Win.Properties.Resources.advance_icon06;
            this.btn_Jixiao.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Jixiao.Location = new System.Drawing.Point(213, 132);
            this.btn_Jixiao.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Jixiao.Name = "btn_Jixiao";
            this.btn_Jixiao.Size = new System.Drawing.Size(80, 82);
            this.btn_Jixiao.TabIndex = 3;
            this.btn_Jixiao.Text = "绩效";
            // 
            // btn_Fuli
            // 
            this.btn_Fuli.Image = global::HR.Module.Win.Properties.Resources.advance_icon05;
            this.btn_Fuli.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Fuli.Location = new System.Drawing.Point(103, 28);
            this.btn_Fuli.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Fuli.Name = "btn_Fuli";
            this.btn_Fuli.Size = new System.Drawing.Size(80, 82);
            this.btn_Fuli.TabIndex = 0;
            this.btn_Fuli.Text = "福利";
            // 
            // btn_Daiyu
            // 
            this.btn_Daiyu.Image = global::HR.Module.Win.Properties.Resources.advance_icon04;
            this.btn_Daiyu.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Daiyu.Location = new System.Drawing.Point(321, 28);
            this.btn_Daiyu.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Daiyu.Name = "btn_Daiyu";
            this.btn_Daiyu.Size = new System.Drawing.Size(80, 82);
            this.btn_Daiyu.TabIndex = 2;
            this.btn_Daiyu.Text = "工资";
            // 
            // btn_Jijian
            // 
            this.btn_Jijian.Image = global::HR.Module.Win.Properties.Resources.advance_icon03;
            this.btn_Jijian.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Jijian.Location = new System.Drawing.Point(103, 132);
            this.btn_Jijian.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Jijian.Name = "btn_Jijian";
            this.btn_Jijian.Size = new System.Drawing.Size(80, 82);
            this.btn_Jijian.TabIndex = 4;
            this.btn_Jijian.Text = "计件";
            // 
            // btn_Peixun
            // 
            this.btn_Peixun.Image = global::HR.Module.Win.Properties.Resources.advance_icon02;
            this.btn_Peixun.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Peixun.Location = new System.Drawing.Point(213, 28);
            this.btn_Peixun.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Peixun.Name = "btn_Peixun";
            this.btn_Peixun.Size = new System.Drawing.Size(80, 82);
            this.btn_Peixun.TabIndex = 1;
            this.btn_Peixun.Text = "培训";
            // 
            // btn_Ticheng
            // 
            this.btn_Ticheng.Image = global::HR.Module.Win.Properties.Resources.advance_icon07;
            this.btn_Ticheng.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Ticheng.Location = new System.Drawing.Point(432, 28);
            this.btn_Ticheng.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Ticheng.Name = "btn_Ticheng";
            this.btn_Ticheng.Size = new System.Drawing.Size(80, 82);
            this.btn_Ticheng.TabIndex = 5;
            this.btn_Ticheng.Text = "提成";
            // 
            // btn_Kaoqin
            // 
            this.btn_Kaoqin.Image = global::HR.Module.Win.Properties.Resources.advance_icon01;
            this.btn_Kaoqin.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Kaoqin.Location = new System.Drawing.Point(321, 132);
            this.btn_Kaoqin.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Kaoqin.Name = "btn_Kaoqin";
            this.btn_Kaoqin.Size = new System.Drawing.Size(80, 82);
            this.btn_Kaoqin.TabIndex = 5;
            this.btn_Kaoqin.Text = "考勤";
            // 
            // pnl_basic
            // 
            this.pnl_basic.Controls.Add(this.pnl_basic_title);
            this.pnl_basic.Controls.Add(this.btn_Baobiao);
            this.pnl_basic.Controls.Add(this.btn_WendangMoban);
            this.pnl_basic.Controls.Add(this.btn_ZhengceFagui);
            this.pnl_basic.Controls.Add(this.btn_ShebaoGuanli);
            this.pnl_basic.Controls.Add(this.btn_HetongGuanli);
            this.pnl_basic.Controls.Add(this.btn_YuangongZiliao);
            this.pnl_basic.Controls.Add(this.btn_RencaiChubei);
            this.pnl_basic.Controls.Add(this.btn_MelviriaZhaopin);
            this.pnl_basic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_basic.Location = new System.Drawing.Point(0, 0);
            this.pnl_basic.Name = "pnl_basic";
            this.pnl_basic.Size = new System.Drawing.Size(601, 245);
            this.pnl_basic.TabIndex = 0;
            this.pnl_basic.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_basic_Paint);
            // 
            // pnl_basic_title
            // 
            this.pnl_basic_title.BackColor = System.Drawing.Color.Transparent;
            this.pnl_basic_title.BackgroundImage = global::HR.Module.Win.Properties.Resources.basic_applications;
            this.pnl_basic_title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnl_basic_title.Location = new System.Drawing.Point(33, 30);
            this.pnl_basic_title.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_basic_title.Name = "pnl_basic_title";
            this.pnl_basic_title.Size = new System.Drawing.Size(31, 108);
            this.pnl_basic_title.TabIndex = 0;
            // 
            // btn_Baobiao
            // 
            this.btn_Baobiao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_Baobiao.Image = global::HR.Module.Win.Properties.Resources.basic_icon08;
            this.btn_Baobiao.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_Baobiao.Location = new System.Drawing.Point(432, 128);
            this.btn_Baobiao.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Baobiao.Name = "btn_Baobiao";
            this.btn_Baobiao.Size = new System.Drawing.Size(80, 78);
            this.btn_Baobiao.TabIndex = 6;
            this.btn_Baobiao.Text = "报表";
            // 
            // btn_WendangMoban
            // 
            this.btn_WendangMoban.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_WendangMoban.Image = global::HR.Module.Win.Properties.Resources.basic_icon07;
            this.btn_WendangMoban.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_WendangMoban.Location = new System.Drawing.Point(321, 128);
            this.btn_WendangMoban.Margin = new System.Windows.Forms.Padding(0);
            this.btn_WendangMoban.Name = "btn_WendangMoban";
            this.btn_WendangMoban.Size = new System.Drawing.Size(80, 78);
            this.btn_WendangMoban.TabIndex = 6;
            this.btn_WendangMoban.Text = "文档模板";
            // 
            // btn_ZhengceFagui
            // 
            this.btn_ZhengceFagui.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_ZhengceFagui.Image = global::HR.Module.Win.Properties.Resources.basic_icon06;
            this.btn_ZhengceFagui.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_ZhengceFagui.Location = new System.Drawing.Point(213, 128);
            this.btn_ZhengceFagui.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ZhengceFagui.Name = "btn_ZhengceFagui";
            this.btn_ZhengceFagui.Size = new System.Drawing.Size(80, 78);
            this.btn_ZhengceFagui.TabIndex = 6;
            this.btn_ZhengceFagui.Text = "政策法规";
            // 
            // btn_ShebaoGuanli
            // 
            this.btn_ShebaoGuanli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_ShebaoGuanli.Image = global::HR.Module.Win.Properties.Resources.basic_icon05;
            this.btn_ShebaoGuanli.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_ShebaoGuanli.Location = new System.Drawing.Point(103, 128);
            this.btn_ShebaoGuanli.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ShebaoGuanli.Name = "btn_ShebaoGuanli";
            this.btn_ShebaoGuanli.Size = new System.Drawing.Size(80, 78);
            this.btn_ShebaoGuanli.TabIndex = 5;
            this.btn_ShebaoGuanli.Text = "社保管理";
            // 
            // btn_HetongGuanli
            // 
            this.btn_HetongGuanli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_HetongGuanli.Image = global::HR.Module.Win.Properties.Resources.basic_icon04;
            this.btn_HetongGuanli.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_HetongGuanli.Location = new System.Drawing.Point(432, 30);
            this.btn_HetongGuanli.Margin = new System.Windows.Forms.Padding(0);
            this.btn_HetongGuanli.Name = "btn_HetongGuanli";
            this.btn_HetongGuanli.Size = new System.Drawing.Size(80, 78);
            this.btn_HetongGuanli.TabIndex = 4;
            this.btn_HetongGuanli.Text = "合同管理";
            // 
            // btn_YuangongZiliao
            // 
            this.btn_YuangongZiliao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_YuangongZiliao.Image = global::HR.Module.Win.Properties.Resources.basic_icon03;
            this.btn_YuangongZiliao.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_YuangongZiliao.Location = new System.Drawing.Point(321, 30);
            this.btn_YuangongZiliao.Margin = new System.Windows.Forms.Padding(0);
            this.btn_YuangongZiliao.Name = "btn_YuangongZiliao";
            this.btn_YuangongZiliao.Size = new System.Drawing.Size(80, 78);
            this.btn_YuangongZiliao.TabIndex = 3;
            this.btn_YuangongZiliao.Text = "员工资料";
            // 
            // btn_RencaiChubei
            // 
            this.btn_RencaiChubei.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_RencaiChubei.Image = global::HR.Module.Win.Properties.Resources.basic_icon02;
            this.btn_RencaiChubei.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_RencaiChubei.Location = new System.Drawing.Point(213, 30);
            this.btn_RencaiChubei.Margin = new System.Windows.Forms.Padding(0);
            this.btn_RencaiChubei.Name = "btn_RencaiChubei";
            this.btn_RencaiChubei.Size = new System.Drawing.Size(80, 78);
            this.btn_RencaiChubei.TabIndex = 2;
            this.btn_RencaiChubei.Text = "人才储备";
            // 
            // btn_MelviriaZhaopin
            // 
            this.btn_MelviriaZhaopin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_MelviriaZhaopin.Image = global::HR.Module.Win.Properties.Resources.basic_icon01;
            this.btn_MelviriaZhaopin.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_MelviriaZhaopin.Location = new System.Drawing.Point(103, 30);
            this.btn_MelviriaZhaopin.Margin = new System.Windows.Forms.Padding(0);
            this.btn_MelviriaZhaopin.Name = "btn_MelviriaZhaopin";
            this.btn_MelviriaZhaopin.Size = new System.Drawing.Size(80, 78);
            this.btn_MelviriaZhaopin.TabIndex = 1;
            this.btn_MelviriaZhaopin.Text = "俊才招聘";
            // 
            // alert_YingpinJianli
            // 
            this.alert_YingpinJianli.AllowHtmlText = true;
            alertButton1.Hint = "立即打开";
            alertButton1.Image = global::HR.Module.Win.Properties.Resources.alert_folder_open;
            alertButton1.Name = "alertButton1";
            alertButton1.Visible = false;
            this.alert_YingpinJianli.Buttons.AddRange(new DevExpress.XtraBars.Alerter.AlertButton[] {
            alertButton1});
            // 
            // panel_Header
            // 
            this.panel_Header.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Header.BackgroundImage")));
            this.panel_Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Header.Controls.Add(this.lbl_QiyeMingcheng);
            this.panel_Header.Controls.Add(this.textEdit1);
            this.panel_Header.Controls.Add(this.lbl_date);
            this.panel_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Header.Location = new System.Drawing.Point(0, 0);
            this.panel_Header.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Header.Name = "panel_Header";
            this.panel_Header.Size = new System.Drawing.Size(800, 90);
            this.panel_Header.TabIndex = 0;
            this.panel_Header.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Header_Paint);
            // 
            // lbl_QiyeMingcheng
            // 
            this.lbl_QiyeMingcheng.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_QiyeMingcheng.Appearance.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_QiyeMingcheng.Appearance.Options.UseFont = true;
            this.lbl_QiyeMingcheng.Location = new System.Drawing.Point(142, 29);
            this.lbl_QiyeMingcheng.Name = "lbl_QiyeMingcheng";
            this.lbl_QiyeMingcheng.Size = new System.Drawing.Size(0, 33);
            this.lbl_QiyeMingcheng.TabIndex = 2;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(0, 0);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(0, 21);
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.TabIndex = 0;
            // 
            // lbl_date
            // 
            this.lbl_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_date.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_date.Appearance.Options.UseFont = true;
            this.lbl_date.Location = new System.Drawing.Point(651, 66);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(138, 14);
            this.lbl_date.TabIndex = 1;
            this.lbl_date.Text = "2012年5月17日 星期四";
            // 
            // xuc_Home
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel_Right);
            this.Controls.Add(this.panel_Header);
            this.MinimumSize = new System.Drawing.Size(786, 570);
            this.Name = "xuc_Home";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.xuc_Home_Load);
            this.panel_Right.ResumeLayout(false);
            this.panel_Right.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.link_Shengri_Week.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_YuangongGuanzhu_Today.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_HetongTixing_30Days.Properties)).EndInit();
            this.panel_Main.ResumeLayout(false);
            this.pnl_advanced.ResumeLayout(false);
            this.pnl_basic.ResumeLayout(false);
            this.panel_Header.ResumeLayout(false);
            this.panel_Header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #region Private Properties
        private static Boolean IsFirstLoading = true;
        private static String Txt_link_Shengri_Week = "本周过生日的员工(统计中...)";
        private static String Txt_link_HetongTixing_30Days = "30天内合同到期员工(统计中...)";
        private static String Txt_link_YuangongGuanzhu_Today = "今日关注员工(统计中...)";

        #endregion

        private System.Windows.Forms.Panel panel_Header;
        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.Panel panel_Main;
        public DevExpress.XtraEditors.SimpleButton btn_BumenShezhi;
        private System.Windows.Forms.Panel pnl_basic_title;
        private System.Windows.Forms.Panel pnl_basic;
        private System.Windows.Forms.Panel pnl_advanced;
        private System.Windows.Forms.Panel pnl_advanced_title;
        public DevExpress.XtraEditors.SimpleButton btn_ZhiweiShezhi;
        public DevExpress.XtraEditors.SimpleButton btn_PeixunXuqiu;
        public DevExpress.XtraEditors.SimpleButton btn_ZhaopinJihua;
        public DevExpress.XtraEditors.SimpleButton btn_SusheGuanli;
        public DevExpress.XtraEditors.SimpleButton btn_MingpianGuanli;
        public DevExpress.XtraEditors.SimpleButton btn_MelviriaZhaopin;
        public DevExpress.XtraEditors.SimpleButton btn_ZhengceFagui;
        public DevExpress.XtraEditors.SimpleButton btn_ShebaoGuanli;
        public DevExpress.XtraEditors.SimpleButton btn_HetongGuanli;
        public DevExpress.XtraEditors.SimpleButton btn_YuangongZiliao;
        public DevExpress.XtraEditors.SimpleButton btn_RencaiChubei;
        public DevExpress.XtraEditors.SimpleButton btn_Kaoqin;
        public DevExpress.XtraEditors.SimpleButton btn_Jijian;
        public DevExpress.XtraEditors.SimpleButton btn_Peixun;
        public DevExpress.XtraEditors.SimpleButton btn_Jixiao;
        public DevExpress.XtraEditors.SimpleButton btn_Fuli;
        public DevExpress.XtraEditors.SimpleButton btn_Daiyu;
        private DevExpress.XtraEditors.LabelControl lbl_date;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lbl_QiyeMingcheng;
        public DevExpress.XtraEditors.SimpleButton btn_WendangMoban;
        public DevExpress.XtraEditors.SimpleButton btn_Ticheng;
        public DevExpress.XtraEditors.SimpleButton btn_Baobiao;
        private DevExpress.ExpressApp.XafApplication application;

        public DevExpress.ExpressApp.XafApplication Application
        {
            set { application = value; }
            get { return application; }
        }

        private DevExpress.XtraEditors.LabelControl lbl_XiaoxiTixing;
        public DevExpress.XtraEditors.HyperLinkEdit link_HetongTixing_30Days;
        public DevExpress.XtraEditors.HyperLinkEdit link_Shengri_Week;
        public DevExpress.XtraEditors.HyperLinkEdit link_YuangongGuanzhu_Today;
        public DevExpress.XtraBars.Alerter.AlertControl alert_YingpinJianli;
    }
}
