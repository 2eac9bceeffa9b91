/*
 * Restricts this employee list view to employees whose birthday falls in the current
 * Monday-to-Sunday week. When the view's controls are created, the handler works out the first and
 * last dates of the week and turns each into a month-day string. It then stores a criterion under
 * the "Filter1" key of the list view's collection source, which replaces any earlier criterion
 * with that key. The comparison runs on ChushengYueRi as text, so that field must hold MMdd
 * strings.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using HR.Module.Info;
using HR.Module.Win;

namespace HR.Module.Win.Controller {
    /// <summary>
    /// 用于实现过滤员工列表显示的某一周的生日
    /// </summary>
    public class Yuangong_ListView_Filter_Shengri_Week_ViewController : ViewController {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 初始化 Yuangong_ListView_Filter_Shengri_Week_ViewController 类的新实例。
        /// </summary>
        public Yuangong_ListView_Filter_Shengri_Week_ViewController() {
            InitializeComponent();
            this.RegisterActions(components);
        }

        private void Yuangong_ListView_Filter_Shengri_Week_ViewController_ViewControlsCreated(object sender, EventArgs e) {
            DateTime now = DateTime.Now.Date;
            // The numeric weekday, from 0 for Sunday to 6 for Saturday.
            int d = (int)now.DayOfWeek;
            // Sunday counts as 7 so that the week starts on Monday. For example, on a Sunday d is
            // 7 and d1 falls six days earlier.
            DateTime d1 = now.AddDays(1 - (d == 0 ? 7 : d));
            DateTime d2 = d1.AddDays(6);
            string s1 = d1.ToString("MMdd");
            string s2 = d2.ToString("MMdd");
            // Fixed-width MMdd strings sort in date order. A week spanning the new year, such as
            // 1229 to 0104, gives s1 greater than s2, so the range wraps and its bounds are joined
            // with OR.
            string criteria = string.CompareOrdinal(s1, s2) <= 0 ? "ChushengYueRi >= ? AND ChushengYueRi <= ?" : "ChushengYueRi >= ? OR ChushengYueRi <= ?";
            (View as ListView).CollectionSource.Criteria["Filter1"] = CriteriaOperator.Parse(criteria, s1, s2);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.TargetViewId = "Yuangong_ListView_Filter_Shengri_Week";
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.ViewControlsCreated += new System.EventHandler(this.Yuangong_ListView_Filter_Shengri_Week_ViewController_ViewControlsCreated);
        }
        #endregion

    }
}
