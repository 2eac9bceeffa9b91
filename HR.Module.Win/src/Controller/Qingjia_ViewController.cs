/*
 * Two actions on Qingjia records set and withdraw approval. Both take the first selected record
 * and reload it into a fresh object space. They then find the Yuangong whose User is the current
 * user id and require that Yuangong's QingjiaShenheQuan flag. After committing, they refresh the
 * view's object space and the view. ShenheRiqi doubles as the approved flag: any date after
 * DateTime.MinValue means approved, and withdrawing resets it to MinValue.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using HR.Module.Kaoqin;
using HR.Module.Renshi;

namespace HR.Module.Win.Controller
{
    public partial class Qingjia_ViewController : ViewController
    {
        public Qingjia_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        /// <summary>
        /// 审核操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QingjiaShenhe_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Only the first selected record is handled, even when several are selected.
            if (e.SelectedObjects.Count <= 0) return;

            Qingjia obj = e.SelectedObjects[0] as Qingjia;
            if (obj != null && obj.ShenheRiqi > DateTime.MinValue)
            {
                XtraMessageBox.Show("该请假申请已经审核过了，无需再次审核。", "温馨提示");
                return;
            }
            // Edits go through a new object space so only this change is committed, not other
            // pending edits held by the view's space.
            ObjectSpace objSpace = Application.CreateObjectSpace();
            Qingjia objNew = objSpace.GetObject<Qingjia>(obj);
            Yuangong shenheren = objSpace.FindObject<Yuangong>(CriteriaOperator.Parse("User = ?", DevExpress.ExpressApp.SecuritySystem.CurrentUserId));
            if (shenheren != null)
            {
                objNew.Shenheren = shenheren;
            }
            else
            {
                XtraMessageBox.Show("当前登录用户尚未关联到员工，无法进行审核操作，请先在员工资料关联当前登录账号。", "温馨提示");
                objSpace.Dispose();
                return;
            }
            // The user link is checked before the permission flag, so an unlinked user gets the
            // link message rather than the permission one.
            if (!shenheren.QingjiaShenheQuan)
            {
                XtraMessageBox.Show("当前登录用户没有请假审核权，无法审核请假记录。", "温馨提示");
                objSpace.Dispose();
                return;
            }
            // Stamping the current time is what makes the first check treat the record as already
            // approved on the next attempt.
            objNew.ShenheRiqi = DateTime.Now;
            objNew.Save();
            objSpace.CommitChanges();
            objSpace.Dispose();

            // The view's object space still holds the old copy, so it is refreshed to load the
            // committed values.
            ObjectSpace.Refresh();
            View.Refresh();

            XtraMessageBox.Show("该请假申请已经审核通过了。", "温馨提示");

        }
        /// <summary>
        /// 取消审核操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QingjiaQuxiaoShenhe_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (e.SelectedObjects.Count <= 0) return;

            Qingjia obj = e.SelectedObjects[0] as Qingjia;
            // Mirror of the approve check: a ShenheRiqi at DateTime.MinValue means not yet
            // approved.
            if (obj != null && obj.ShenheRiqi <= DateTime.MinValue)
            {
                XtraMessageBox.Show("该请假申请尚未进行审核，无需取消。", "温馨提示");
                return;
            }
            ObjectSpace objSpace = Application.CreateObjectSpace();
            Qingjia objNew = objSpace.GetObject<Qingjia>(obj);
            Yuangong shenheren = objSpace.FindObject<Yuangong>(CriteriaOperator.Parse("User = ?", DevExpress.ExpressApp.SecuritySystem.CurrentUserId));
            if (shenheren == null)
            {
                XtraMessageBox.Show("当前登录用户尚未关联到员工，无法进行取消审核操作，请先在员工资料关联当前登录账号。", "温馨提示");
                objSpace.Dispose();
                return;
            }
            
            if (!shenheren.QingjiaShenheQuan)
            {
                XtraMessageBox.Show("当前登录用户没有请假审核权，无法取消审核请假记录。", "温馨提示");
                objSpace.Dispose();
                return;
            }
            // Both approver and date are cleared so the record returns to the state the approve
            // action checks for.
            objNew.Shenheren = null;
            objNew.ShenheRiqi = DateTime.MinValue;
            objNew.Save();
            objSpace.CommitChanges();
            objSpace.Dispose();

            ObjectSpace.Refresh();
            View.Refresh();

            XtraMessageBox.Show("该请假申请已经取消审核了。", "温馨提示");

        }
    }
}
