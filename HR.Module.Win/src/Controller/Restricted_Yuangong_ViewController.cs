/*
 * Counts employee records whenever the controller activates on a Yuangong view. If JiamiLock.Valid
 * is false and at least 50 exist, it turns off creating new records in that view, so the limit
 * always follows the current stored count.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using HR.Module.Renshi;
using Bluegrid.Locker;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// Restricted_Yuangong_ViewController 的摘要说明。
    /// </summary>
    public class Restricted_Yuangong_ViewController : ViewController
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
		private void InitializeComponent()
        {
			this.TargetObjectType = typeof(HR.Module.Renshi.Yuangong);
		}

		#endregion

        private IContainer components = null;

        public Restricted_Yuangong_ViewController()
        {
            // 必须实现此调用。
            InitializeComponent();

            RegisterActions(components);

            
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // A valid JiamiLock skips the count entirely, so no limit applies.
            if (!JiamiLock.Valid)
            {
                ObjectSpace newObjectSpace = Application.CreateObjectSpace();
                // A fresh object space with null criteria counts every stored Yuangong, not only
                // those the view shows or filters.
                int yuangongCount = newObjectSpace.GetObjectsCount(typeof(Yuangong), null);
                // For example, 49 records leave New enabled, while 50 or more disable it.
                if (yuangongCount >= 50)
                {
                    // 禁止添加员工
                    View.AllowNew.SetItemValue("DontAllowNew", false);
                }

            }
        }
    }
}
