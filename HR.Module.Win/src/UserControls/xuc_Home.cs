/*
 * Fills the header with the current date and the company name, then shows placeholder counts on
 * the three reminder links. On the first load only, a 15-second timer starts a BackgroundWorker
 * once. The worker counts records through a new object space and returns three strings in an
 * ArrayList. The completion handler writes them to the links and also into the static text fields.
 * Because those fields and IsFirstLoading are static, later instances only redisplay the last
 * counts and never query again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HR.Module.Info;
using DevExpress.ExpressApp;
using System.Collections;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using HR.Module.Renshi;

namespace HR.Module.Win.UserControls
{
    public partial class xuc_Home : DevExpress.XtraEditors.XtraUserControl
    {
        private BackgroundWorker bgWorker = null;
        private System.Windows.Forms.Timer timer = null;

        public xuc_Home()
        {
            InitializeComponent();
        }

        private void panel_Header_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes sides in left, top, right, bottom order, so only a dotted gray
            // bottom line is drawn.
            ControlPaint.DrawBorder(e.Graphics, panel_Header.ClientRectangle, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None, Color.Gray, 1, ButtonBorderStyle.Dotted);
        }

        private void pnl_basic_Paint(object sender, PaintEventArgs e)
        {
            // Draws a dotted bottom line that separates the basic panel from the advanced panel
            // below it.
            ControlPaint.DrawBorder(e.Graphics, pnl_basic.ClientRectangle, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None, Color.Gray, 1, ButtonBorderStyle.Dotted);
        }

        private void panel_Right_Paint(object sender, PaintEventArgs e)
        {
            // Only the left side is drawn, as a dotted divider against the main area.
            ControlPaint.DrawBorder(e.Graphics, panel_Right.ClientRectangle, Color.Gray, 1, ButtonBorderStyle.Dotted, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None, Color.Empty, 0, ButtonBorderStyle.None);
        }

        private void xuc_Home_Load(object sender, EventArgs e)
        {
            this.lbl_date.Text = DateTime.Now.ToString("yyyy年MM月dd日 ") + Utils.GetChineseDayOfWeek(DateTime.Now);
            if (null != this.Application)
            {
                // The background image is cleared only when a non-empty company name is found, so
                // the name label takes its place; otherwise the image stays.
                ObjectSpace objectSpace = this.Application.CreateObjectSpace();
                QiyeXinxi qy = QiyeXinxi.GetQiyeXinxi(objectSpace);
                if (null != qy && !String.IsNullOrEmpty(qy.Name))
                {
                    this.panel_Header.BackgroundImage = null;
                    this.lbl_QiyeMingcheng.Text = qy.Name;
                }
                objectSpace.Dispose();
            }
            // On the first load these hold the placeholder texts; afterwards they hold the counts
            // from the last completed worker run.
            this.link_HetongTixing_30Days.Text = Txt_link_HetongTixing_30Days;
            this.link_Shengri_Week.Text = Txt_link_Shengri_Week;
            this.link_YuangongGuanzhu_Today.Text = Txt_link_YuangongGuanzhu_Today;
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            // IsFirstLoading becomes false in timer_Tick, so later instances leave timer null and
            // never start the worker.
            if (IsFirstLoading)
            {
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 1000 * 15;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Enabled = true;
            }
        }
        void timer_Tick(object sender, EventArgs e)
        {
            // The tick runs on the UI thread, and stopping the timer right after means the worker
            // runs at most once.
            bgWorker.RunWorkerAsync();
            IsFirstLoading = false;
            timer.Stop();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList arrayListCount = new ArrayList(2);

            // Requires Application to have been set before the timer fires.
            ObjectSpace os = Application.CreateObjectSpace();
            DateTime now = DateTime.Now.Date;
            int iDayofWeek = (int)now.DayOfWeek;
            // Weeks start on Monday, with Sunday (0) treated as 7. On a Sunday this gives
            // AddDays(-6); on a Wednesday (3) it gives AddDays(-2).
            DateTime MonOfWeek = now.AddDays(1 - (iDayofWeek == 0 ? 7 : iDayofWeek));
            DateTime SunOfWeek = MonOfWeek.AddDays(6);
            String monText = MonOfWeek.ToString("MMdd");
            String sunText = SunOfWeek.ToString("MMdd");
            // Dates are compared as MMdd strings. A week that crosses the year end, such as Monday
            // 1229 to Sunday 0104, has monText greater than sunText, so it needs OR instead of
            // AND.
            String shengriCriteria = String.CompareOrdinal(monText, sunText) <= 0 ? "ChushengYueRi >= ? AND ChushengYueRi <= ?" : "ChushengYueRi >= ? OR ChushengYueRi <= ?";
            Int32 Count_Shengri_Week = (Int32)os.Session.Evaluate(typeof(Yuangong), CriteriaOperator.Parse("Count()"), CriteriaOperator.Parse(shengriCriteria, monText, sunText));
            arrayListCount.Add(Count_Shengri_Week + "");
            // The range is half-open, from today up to but not including today plus 30 days.
            Int32 Count_Hetong_30Days = (Int32)os.Session.Evaluate(typeof(Yuangong), CriteriaOperator.Parse("Count()"), CriteriaOperator.Parse("HetongZhongzhi >= ? AND HetongZhongzhi < ?", now.Date, now.AddDays(30).Date));
            arrayListCount.Add(Count_Hetong_30Days + "");
            Int32 Count_Guanzhu_Today = (Int32)os.Session.Evaluate(typeof(YuangongGuanzhu), CriteriaOperator.Parse("Count()"), CriteriaOperator.Parse("FashengRiqi >= ? AND FashengRiqi < ?", now.Date, now.Date.AddDays(1)));
            arrayListCount.Add(Count_Guanzhu_Today + "");
            os.Dispose();
            // The three counts are stored in the order birthday, contract, attention, which
            // matches the indexes read in the completion handler.
            e.Result = arrayListCount;
        }
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed run has no result (reading Result would rethrow its error), so the links
            // keep their texts.
            if (e.Error != null)
            {
                return;
            }
            ArrayList arrayListCount = e.Result as ArrayList;
            // The chained assignment also updates the static fields, so later instances show these
            // counts on Load.
            this.link_Shengri_Week.Text = Txt_link_Shengri_Week = String.Format("本周过生日的员工({0})", arrayListCount[0]);
            this.link_HetongTixing_30Days.Text = Txt_link_HetongTixing_30Days = String.Format("合同30天内到期的员工({0})", arrayListCount[1]);
            this.link_YuangongGuanzhu_Today.Text = Txt_link_YuangongGuanzhu_Today = String.Format("今日关注员工({0})", arrayListCount[2]);
        }
    }
}
