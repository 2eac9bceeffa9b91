namespace HR.Module.Win.Forms
{
    partial class xfrm_JisuanKaoqinJieguo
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
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColCompany = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColParentName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.tbl_Yuangong = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.tbl_Bumen = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBumen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chk_JisuanBumen = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.date_BeginDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.date_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Yuangong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Bumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_JisuanBumen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "选择部门：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(364, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(166, 14);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "选择员工：(可以批量选择员工)";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColName,
            this.treeColCompany,
            this.treeColParentName,
            this.treeColY});
            this.treeList1.DataMember = "tbl_Bumen";
            this.treeList1.DataSource = this.dataSet1;
            this.treeList1.KeyFieldName = "Oid";
            this.treeList1.Location = new System.Drawing.Point(16, 28);
            this.treeList1.Name = "treeList1";
            this.treeList1.ParentFieldName = "Parent";
            this.treeList1.Size = new System.Drawing.Size(330, 217);
            this.treeList1.TabIndex = 1;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeColName
            // 
            this.treeColName.Caption = "部门名称";
            this.treeColName.FieldName = "Name";
            this.treeColName.Name = "treeColName";
            this.treeColName.OptionsColumn.AllowEdit = false;
            this.treeColName.Visible = true;
            this.treeColName.VisibleIndex = 0;
            this.treeColName.Width = 120;
            // 
            // treeColCompany
            // 
            this.treeColCompany.Caption = "公司";
            this.treeColCompany.FieldName = "Company";
            this.treeColCompany.Name = "treeColCompany";
            this.treeColCompany.OptionsColumn.AllowEdit = false;
            this.treeColCompany.Visible = true;
            this.treeColCompany.VisibleIndex = 1;
            this.treeColCompany.Width = 50;
            // 
            // treeColParentName
            // 
            this.treeColParentName.Caption = "上级部门";
            this.treeColParentName.FieldName = "ParentName";
            this.treeColParentName.Name = "treeColParentName";
            this.treeColParentName.OptionsColumn.AllowEdit = false;
            this.treeColParentName.Visible = true;
            this.treeColParentName.VisibleIndex = 2;
            // 
            // treeColY
            // 
            this.treeColY.Caption = "顺序";
            this.treeColY.FieldName = "Y";
            this.treeColY.Name = "treeColY";
            this.treeColY.OptionsColumn.AllowEdit = false;
            this.treeColY.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeColY.Visible = true;
            this.treeColY.VisibleIndex = 3;
            this.treeColY.Width = 35;
            // 
            // grid
            // 
            this.grid.DataMember = "tbl_Yuangong";
            this.grid.DataSource = this.dataSet1;
            this.grid.Location = new System.Drawing.Point(366, 28);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(369, 237);
            this.grid.TabIndex = 3;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.tbl_Yuangong,
            this.tbl_Bumen});
            // 
            // tbl_Yuangong
            // 
            this.tbl_Yuangong.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn9,
            this.dataColumn11});
            this.tbl_Yuangong.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Oid"}, true)});
            this.tbl_Yuangong.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn3};
            this.tbl_Yuangong.TableName = "tbl_Yuangong";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "NO";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.ColumnName = "Oid";
            this.dataColumn3.DataType = typeof(System.Guid);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Gender";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Bumen";
            // 
            // tbl_Bumen
            // 
            this.tbl_Bumen.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn10});
            this.tbl_Bumen.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Oid"}, true)});
            this.tbl_Bumen.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn6};
            this.tbl_Bumen.TableName = "tbl_Bumen";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Name";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Parent";
            this.dataColumn5.DataType = typeof(System.Guid);
            // 
            // dataColumn6
            // 
            this.dataColumn6.AllowDBNull = false;
            this.dataColumn6.ColumnName = "Oid";
            this.dataColumn6.DataType = typeof(System.Guid);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "公司";
            this.dataColumn7.ColumnName = "Company";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "上级部门";
            this.dataColumn8.ColumnName = "ParentName";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Y";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOid,
            this.colNO,
            this.colName,
            this.colGender,
            this.colBumen});
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNO, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colOid
            // 
            this.colOid.Caption = "主键";
            this.colOid.FieldName = "Oid";
            this.colOid.Name = "colOid";
            this.colOid.OptionsColumn.AllowEdit = false;
            // 
            // colNO
            // 
            this.colNO.Caption = "工号";
            this.colNO.FieldName = "NO";
            this.colNO.Name = "colNO";
            this.colNO.OptionsColumn.AllowEdit = false;
            this.colNO.Visible = true;
            this.colNO.VisibleIndex = 0;
            this.colNO.Width = 100;
            // 
            // colName
            // 
            this.colName.Caption = "姓名";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 130;
            // 
            // colGender
            // 
            this.colGender.Caption = "性别";
            this.colGender.FieldName = "Gender";
            this.colGender.Name = "colGender";
            this.colGender.OptionsColumn.AllowEdit = false;
            this.colGender.Visible = true;
            this.colGender.VisibleIndex = 2;
            this.colGender.Width = 50;
            // 
            // colBumen
            // 
            this.colBumen.Caption = "部门";
            this.colBumen.FieldName = "Bumen";
            this.colBumen.Name = "colBumen";
            this.colBumen.OptionsColumn.AllowEdit = false;
            this.colBumen.Visible = true;
            this.colBumen.VisibleIndex = 3;
            // 
            // chk_JisuanBumen
            // 
            this.chk_JisuanBumen.Location = new System.Drawing.Point(14, 248);
            this.chk_JisuanBumen.Name = "chk_JisuanBumen";
            this.chk_JisuanBumen.Properties.Caption = "为已选部门所有员工计算(如选全部部门，将为全部员工计算)";
            this.chk_JisuanBumen.Size = new System.Drawing.Size(349, 19);
            this.chk_JisuanBumen.TabIndex = 4;
            this.chk_JisuanBumen.CheckedChanged += new System.EventHandler(this.chk_JisuanBumen_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 285);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "开始日期：";
            // 
            // date_BeginDate
            // 
            this.date_BeginDate.EditValue = null;
            this.date_BeginDate.Location = new System.Drawing.Point(82, 282);
            this.date_BeginDate.Name = "date_BeginDate";
            this.date_BeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_BeginDate.Size = new System.Drawing.Size(186, 21);
            this.date_BeginDate.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(286, 285);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "截止日期：";
            // 
            // date_EndDate
            // 
            this.date_EndDate.EditValue = null;
            this.date_EndDate.Location = new System.Drawing.Point(352, 282);
            this.date_EndDate.Name = "date_EndDate";
            this.date_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_EndDate.Size = new System.Drawing.Size(186, 21);
            this.date_EndDate.TabIndex = 8;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(16, 322);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(90, 32);
            this.btn_OK.TabIndex = 9;
            this.btn_OK.Text = "开始计算";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(133, 322);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 32);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "取消";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xfrm_JisuanKaoqinJieguo
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(752, 370);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.date_EndDate);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.date_BeginDate);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.chk_JisuanBumen);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.labelControl3);
            this.Name = "xfrm_JisuanKaoqinJieguo";
            this.Text = "计算考勤结果";
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Yuangong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Bumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_JisuanBumen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColCompany;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColParentName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColY;
        public DevExpress.XtraGrid.GridControl grid;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable tbl_Yuangong;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataTable tbl_Bumen;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOid;
        private DevExpress.XtraGrid.Columns.GridColumn colNO;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colGender;
        private DevExpress.XtraGrid.Columns.GridColumn colBumen;
        public DevExpress.XtraEditors.CheckEdit chk_JisuanBumen;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.DateEdit date_BeginDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.DateEdit date_EndDate;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
