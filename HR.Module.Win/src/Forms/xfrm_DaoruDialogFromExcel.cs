/*
 * Modal dialog that lets the user pick an .xls file to import, or save a copy of a template kept
 * beside the executable. The two-argument constructor stores the template name and builds the tip,
 * link text and caption from it. The file button fills the editor, and the link copies the
 * template out. OK copies the editor text into FileName and closes with DialogResult.OK, so
 * callers should read FileName only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System.IO;
using Draleren.Software.ServiceLayer;

namespace HR.Module.Win.Forms
{
    /// <summary>
    /// 从EXCEL中导入数据的对话框
    /// </summary>
    public partial class xfrm_DaoruDialogFromExcel : XtraForm
    {
        /// <summary>
        /// Template base name without extension, set only by the two-argument constructor; the
        /// download handler appends ".xls" to it.
        /// </summary>
        string MobanName = "";
        public xfrm_DaoruDialogFromExcel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 导入对话框
        /// </summary>
        /// <param name="mobang">模板文件名称，模板在程序目录中</param>
        public xfrm_DaoruDialogFromExcel(string mobang,string frmCaption)
        {
            InitializeComponent();
            MobanName = mobang;
            lbl_tips.Text = string.Format("请将数据整理并添加到《{0}》后，上传即可。", mobang);
            link_XiazaiMoban.Text = string.Format("点击下载《{0}》", mobang);
            this.Text = frmCaption;
        }

        /// <summary>
        /// Set only by btn_OK_Click, so it stays empty when the dialog is cancelled or closed any
        /// other way.
        /// </summary>
        string fileName = "";
        /// <summary>
        /// 导入的文件名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private void btnEdit_XuanzeWenjian_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Multiselect = false;
            dlgOpen.Filter = "Excel文件(.xls)|*.xls";
            if (dlgOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                btnEdit_XuanzeWenjian.EditValue = dlgOpen.FileName;
            }
        }

        private void link_XiazaiMoban_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Filter = "Excel文件(.xls)|*.xls";
            dlgSave.CheckPathExists = true;
            dlgSave.FileName = MobanName;
            if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The source is looked up in the application base directory as the name plus .xls,
                // e.g. 提成数据导入模板 becomes 提成数据导入模板.xls there.
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MobanName + ".xls");
                // An existing target is deleted first because File.Copy without the overwrite flag
                // throws when the destination already exists.
                if (File.Exists(dlgSave.FileName))
                    File.Delete(dlgSave.FileName);
                File.Copy(strPath, dlgSave.FileName);
                // Opens Explorer with the saved copy selected.
                System.Diagnostics.Process.Start("explorer.exe ", "/select," + dlgSave.FileName);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Prefixing an empty string turns a null EditValue into an empty string, so both null
            // and blank input show the error and keep the dialog open.
            if (string.IsNullOrEmpty("" + btnEdit_XuanzeWenjian.EditValue))
            {
                dxErrorProvider1.SetError(btnEdit_XuanzeWenjian, "请选择导入模板文件");
                return;
            }
            else
            {
                fileName = "" + btnEdit_XuanzeWenjian.EditValue;
                // Setting DialogResult before Close is what makes ShowDialog return OK to the
                // caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
