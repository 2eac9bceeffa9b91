/*
 * Dialog that asks for a résumé number and hands it back through MelviriaJianliNO; the caller should
 * read it only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_DaoruMelviriaJianli : XtraForm
    {
        /// <summary>
        /// Starts at -1 for no number; TryParse writes this field directly, so a failed parse
        /// leaves 0.
        /// </summary>
        int _MelviriaJianliNO = -1;

        public xfrm_DaoruMelviriaJianli()
        {
            InitializeComponent();
        }

        public int MelviriaJianliNO
        {
            get 
            {
                return _MelviriaJianliNO;
            }
            private set 
            {
                _MelviriaJianliNO = value;
            }
        }

        private void btn_Download_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_NO.Text))
            {
                dxErrorProvider1.SetError(this.txt_NO, "请输入俊才简历编号！");
                return;
            }
            // Leading and trailing spaces are ignored; non-numeric, zero or negative input is
            // rejected and the dialog stays open.
            if (!int.TryParse(this.txt_NO.Text.Trim(), out _MelviriaJianliNO) || MelviriaJianliNO <= 0)
            {
                dxErrorProvider1.SetError(this.txt_NO, "简历编号格式不正确！");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
