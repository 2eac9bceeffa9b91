/*
 * Collects what the attendance calculation needs: a date range and either the employees selected in
 * the grid or, with chk_JisuanBumen checked, the department selected in the tree. It fills the tree
 * and the grid the way xfrm_PiliangPaiban does, from two in-memory tables loaded through an object
 * space of xafApplication, which the caller must set before the form is shown. The caller reads
 * the public controls after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using HR.Module.Info;
using HR.Module.Renshi;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_JisuanKaoqinJieguo : XtraForm
    {
        private XafApplication application;
        private ObjectSpace os = null;

        public xfrm_JisuanKaoqinJieguo()
        {
            InitializeComponent();
        }

        public DevExpress.ExpressApp.XafApplication xafApplication
        {
            get { return application; }
            set { application = value; }
        }

        private void FillYuangongTable(Guid bumenId)
        {
            DataHelper dh = new DataHelper(os);
            IList<Yuangong> list_yuangong = dh.GetYuangongByBumen(bumenId);
            tbl_Yuangong.Clear();
            if (list_yuangong != null && list_yuangong.Count > 0)
            {
                foreach (Yuangong value in list_yuangong)
                {
                    tbl_Yuangong.Rows.Add(new object[] { value.NO, value.Name, value.Oid, value.Gender == 0 ? "男" : "女", value.Bumen == null ? "" : value.Bumen.Name });
                }
                tbl_Yuangong.AcceptChanges();
            }
        }

        private void FillBumenTable()
        {
            IList<Bumen> list = os.GetObjects<Bumen>(null);
            if (list != null && list.Count > 0)
            {
                tbl_Bumen.Rows.Add(new object[] { "所有部门", Guid.Empty, DataHelper.TotalBumenID, "", "", 0 });
                foreach (Bumen b in list)
                {
                    tbl_Bumen.Rows.Add(new object[] { b.Name, b.Parent == null ? DataHelper.TotalBumenID : b.Parent.Oid, b.Oid, b.QiyeXinxi == null ? "" : b.QiyeXinxi.Name, b.Parent == null ? "" : b.Parent.Name, b.Y });
                }
                tbl_Bumen.AcceptChanges();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            os = xafApplication.CreateObjectSpace();
            date_BeginDate.DateTime = Utils.GetFirstDateOfMonth(DateTime.Now);
            date_EndDate.DateTime = Utils.GetLastDateOfMonth(DateTime.Now);
            FillBumenTable();
            FillYuangongTable(Guid.Empty);
        }

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            FillYuangongTable((Guid)e.Node.GetValue("Oid"));
        }

        private void chk_JisuanBumen_CheckedChanged(object sender, EventArgs e)
        {
            grid.Enabled = !chk_JisuanBumen.Checked;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (date_EndDate.DateTime.Date < date_BeginDate.DateTime.Date)
            {
                dxErrorProvider1.SetError(date_EndDate, "截止日期应大于或等于开始日期");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
