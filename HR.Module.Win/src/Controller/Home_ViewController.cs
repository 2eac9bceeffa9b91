/*
 * Turns the home screen into a launcher and an hourly résumé notifier. Once the view's controls
 * exist, Home_ViewController_ViewControlsCreated finds the xuc_Home control and wires each button
 * to either ShowListView for an entity type or ExecuteNavigationItem for a navigation id. It also
 * wires the three reminder links to filtered modal list views and starts an hourly timer. Each
 * tick runs DoAlertYingpinJianli on a background worker, which stores the résumé count in
 * YingpinjianliCount. The completion handler then reads that shared field to decide whether to
 * show the alert, whose button opens the résumé list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using Draleren.Software.ServiceLayer;
using HR.Module.Melviria;
using HR.Module.Misc;
using HR.Module.Win.UserControls;
using HR.Module.Xinchou;
using DevExpress.Data.Filtering;
using HR.Module.Bangong;
using DevExpress.ExpressApp.Layout;
using HR.Module.Peixun;
using HR.Module.Info;
using Ralvator.Locker;
using System.Diagnostics;


namespace HR.Module.Win.Controller
{
    public class Home_ViewController : ViewController
    {

        /// <summary>
        /// Holds the count from the latest résumé lookup, and the alert appears only when it is
        /// above zero. It starts at -1, so nothing is shown before the first lookup finishes. A
        /// lookup that throws or finds no Config leaves the previous value in place.
        /// </summary>
        int YingpinjianliCount = -1;

        /// <summary>
        /// The hourly timer of the home view now shown; stopped and released when the controller is
        /// deactivated, and started anew when the home view's controls are created again.
        /// </summary>
        Timer timerYingpinJianli;

        private System.ComponentModel.IContainer components = null;

        public Home_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);

            
        }


        /// <summary>
        /// Only the item with Id "DetailViewItem_Home" is wired, and the loop stops at the first
        /// match. The control is assumed to be an xuc_Home: any other control makes homeForm null
        /// and the next line throws.
        /// </summary>
        private void Home_ViewController_ViewControlsCreated(object sender, EventArgs e)
        {
            DetailView dv = (DetailView)base.View;
            foreach (ControlDetailItem item in dv.GetItems<ControlDetailItem>())
            {
                if (item.Id == "DetailViewItem_Home")
                {
                    xuc_Home homeForm = (item.Control as xuc_Home);
                    // The home control gets the application before any handler runs, because
                    // AlertYingpinJianli creates its object space through homeForm.Application.
                    homeForm.Application = base.Application;

                    homeForm.btn_MelviriaZhaopin.Click += delegate
                    {
                        ExecuteNavigationItem("MelviriaJianli_ListView");
                    };
                    homeForm.btn_RencaiChubei.Click += delegate { ShowListView(typeof(Jianli)); };
                    homeForm.btn_YuangongZiliao.Click += delegate { ShowListView(typeof(HR.Module.Renshi.Yuangong)); };
                    homeForm.btn_HetongGuanli.Click += delegate { ShowListView(typeof(HR.Module.Renshi.Hetong)); };
                    homeForm.btn_ShebaoGuanli.Click += delegate { ShowListView(typeof(HR.Module.Renshi.CanbaoYuangong)); };
                    homeForm.btn_Peixun.Click += delegate { ShowListView(typeof(PeixunJilu)); };
                    homeForm.btn_Fuli.Click += delegate { ShowListView(typeof(Fuli)); };
                    homeForm.btn_Daiyu.Click += delegate { ShowListView(typeof(Gongzi)); };

                    homeForm.btn_BumenShezhi.Click += delegate { ShowListView(typeof(Bumen)); };
                    homeForm.btn_ZhiweiShezhi.Click += delegate { ShowListView(typeof(Zhiwei)); };

                    homeForm.btn_ZhaopinJihua.Click += delegate { ShowListView(typeof(ZhaopinJihua)); };
                    homeForm.btn_PeixunXuqiu.Click += delegate { ShowListView(typeof(Xuqiu)); };

                    homeForm.btn_SusheGuanli.Click += delegate { ShowListView(typeof(Sushe)); };
                    homeForm.btn_MingpianGuanli.Click += delegate { ShowListView(typeof(Mingpian)); };
                    homeForm.btn_WendangMoban.Click += delegate { ShowListView(typeof(Doc)); };
                    homeForm.btn_Ticheng.Click += delegate { ShowListView(typeof(TichengShuju)); };
                    homeForm.btn_Jijian.Click += delegate { ShowListView(typeof(JijianShuju)); };
                    homeForm.btn_Baobiao.Click += delegate { ExecuteNavigationItem("Reports");};
                    homeForm.btn_Kaoqin.Click += delegate { ShowListView(typeof(HR.Module.Kaoqin.KaoqinJieguo)); };
                    homeForm.btn_ZhengceFagui.Click += delegate { OpenLink("http://hrnews.vendor.example/zuixinfalvfagui/"); };
                    homeForm.btn_Jixiao.Click += delegate { ShowUnCompleted(); };
                    

                    // The reminder links open named list views in modal windows, while the buttons
                    // above replace the current window's view.
                    homeForm.link_HetongTixing_30Days.Click += new EventHandler(link_HetongTixing_30Days_Click);
                    homeForm.link_Shengri_Week.Click += new EventHandler(link_Shengri_Week_Click);
                    homeForm.link_YuangongGuanzhu_Today.Click += new EventHandler(link_YuangongGuanzhu_Today_Click);

                    // 3600000 ms is one hour, so the first check runs an hour after the home view
                    // opens, not at once. A Windows Forms timer raises Tick on the UI thread.
                    timerYingpinJianli = new Timer();
                    timerYingpinJianli.Interval = 3600000;
                    timerYingpinJianli.Tick += delegate { AlertYingpinJianli(timerYingpinJianli, homeForm); };
                    timerYingpinJianli.Start();

                    homeForm.alert_YingpinJianli.ButtonClick += new AlertButtonClickEventHandler(alert_YingpinJianli_ButtonClick);

                    break;
                }
            }

        }

        protected override void OnDeactivated()
        {
            if (timerYingpinJianli != null)
            {
                timerYingpinJianli.Dispose();
                timerYingpinJianli = null;
            }
            base.OnDeactivated();
        }

        #region method

        /// <summary>
        /// Runs once per tick. It creates a new object space for the lookup, disposed when the
        /// worker completes, and runs the lookup on a BackgroundWorker so the remote call does not
        /// freeze the UI. BackgroundWorker raises
        /// RunWorkerCompleted on the thread that started it, so the alert is shown from the UI
        /// thread.
        /// </summary>
        void AlertYingpinJianli(Timer timerYingpinJianli, xuc_Home homeForm)
        {
            ObjectSpace os = homeForm.Application.CreateObjectSpace();

            BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += delegate { DoAlertYingpinJianli(os, homeForm); };
            worker.RunWorkerCompleted += delegate { os.Dispose(); DoAlertYingpinJianliCompleted(homeForm); };
            worker.RunWorkerAsync(); 
        }
        void DoAlertYingpinJianliCompleted(xuc_Home homeForm)
        {
            // A count of 0 or -1 shows nothing, and a positive count shows the alert on every tick
            // that leaves it positive.
            if (YingpinjianliCount > 0)
            {
                homeForm.alert_YingpinJianli.Show(homeForm.FindForm(), "新消息提醒", "\r\n您有新的简历请及时下载。");
            }
        }
        /// <summary>
        /// Picks the first Config record, since the criteria are null. The query window ends now
        /// and starts at LatestYingpinJianliTime when that is set. For example, if the value is
        /// still DateTime.MinValue, the window covers the past year up to now. Without a Config
        /// nothing is queried and the count stays as it was.
        /// </summary>
        void DoAlertYingpinJianli(ObjectSpace os, xuc_Home homeForm)
        {
            HR.Module.Misc.Config config = os.FindObject<HR.Module.Misc.Config>(null);
            if (config != null)
            {
                try
                {
                    DateTime start = DateTime.Now.AddYears(-1);
                    DateTime end = DateTime.Now;
                    if (config.LatestYingpinJianliTime > DateTime.MinValue)
                    {
                        start = config.LatestYingpinJianliTime;
                    }

                    Draleren.Software.ServiceLayer.ResumeService.HrResumeInfo[] resumes = MelviriaHelper.CreateResumeServiceDal(os).GetMyUserIDLListString(start, end, 1);
                    // Only the length of the returned array is kept; the résumés themselves are
                    // not stored here.
                    YingpinjianliCount = resumes.Length;
                }
                catch { }
            }
        }

        /// <summary>
        /// Clicking the alert button opens the same navigation item as the recruitment button on
        /// the home screen.
        /// </summary>
        void alert_YingpinJianli_ButtonClick(object sender, AlertButtonClickEventArgs e)
        {
            ExecuteNavigationItem("MelviriaJianli_ListView");
        }

        
        /// <summary>
        /// The three link handlers differ only in the view id they pass. Each id must exist in the
        /// application model for ProcessShortcut to build the view, and CreateAllControllers lets
        /// view-specific controllers attach to it.
        /// </summary>
        void link_YuangongGuanzhu_Today_Click(object sender, EventArgs e)
        {
            ShowViewParameters svp = new ShowViewParameters();
            ViewShortcut shortcut = new ViewShortcut("YuangongGuanzhu_ListView_Filter_Today", "");
            svp.CreatedView = Application.ProcessShortcut(shortcut);
            svp.TargetWindow = TargetWindow.NewModalWindow;
            svp.CreateAllControllers = true;
            ShowViewSource showViewSource = new ShowViewSource(Application.MainWindow, null);
            Application.ShowViewStrategy.ShowView(svp, showViewSource);
        }
        void link_Shengri_Week_Click(object sender, EventArgs e)
        {
            ShowViewParameters svp = new ShowViewParameters();
            ViewShortcut shortcut = new ViewShortcut("Yuangong_ListView_Filter_Shengri_Week", "");
            svp.CreatedView = Application.ProcessShortcut(shortcut);
            svp.TargetWindow = TargetWindow.NewModalWindow;
            svp.CreateAllControllers = true;
            ShowViewSource showViewSource = new ShowViewSource(Application.MainWindow, null);
            Application.ShowViewStrategy.ShowView(svp, showViewSource);
        }
        /// <summary>
        /// Opens the view that Yuangong_ListView_Filter_Hetong_30Days_ViewController targets, so
        /// that controller adds the 30-day contract filter once its controls are created.
        /// </summary>
        void link_HetongTixing_30Days_Click(object sender, EventArgs e)
        {
            ShowViewParameters svp = new ShowViewParameters();
            ViewShortcut shortcut = new ViewShortcut("Yuangong_ListView_Filter_Hetong_30Days", "");
            svp.CreatedView = Application.ProcessShortcut(shortcut);
            svp.TargetWindow = TargetWindow.NewModalWindow;
            svp.CreateAllControllers = true;
            ShowViewSource showViewSource = new ShowViewSource(Application.MainWindow, null);
            Application.ShowViewStrategy.ShowView(svp, showViewSource);
        }
        /// <summary>
        /// Looks up the type's default list view id and shows it in the current window, replacing
        /// the home view.
        /// </summary>
        void ShowListView(Type type)
        {
            ShowViewParameters svp = new ShowViewParameters();
            ViewShortcut shortcut = new ViewShortcut(Application.FindListViewId(type), null);
            svp.CreatedView = Application.ProcessShortcut(shortcut);
            svp.CreateAllControllers = true;
            svp.TargetWindow = TargetWindow.Current;
            ShowViewSource showViewSource = new ShowViewSource(Application.MainWindow, null);
            Application.ShowViewStrategy.ShowView(svp, showViewSource);
        }
        /// <summary>
        /// Same as ShowListView, but uses the type's default detail view and a new modal window.
        /// </summary>
        void ShowDetailView(Type type)
        {
            ShowViewParameters svp = new ShowViewParameters();
            ViewShortcut shortcut = new ViewShortcut(Application.FindDetailViewId(type), null);
            svp.CreatedView = Application.ProcessShortcut(shortcut);
            svp.CreateAllControllers = true;
            svp.TargetWindow = TargetWindow.NewModalWindow;
            ShowViewSource showViewSource = new ShowViewSource(Application.MainWindow, null);
            Application.ShowViewStrategy.ShowView(svp, showViewSource);
        }


        /// <summary>
        /// The message depends only on JiamiLock.Valid, and either way the user just sees an OK box
        /// under the application title.
        /// </summary>
        void ShowUnCompleted()
        {
            string msg = "";
            if (Ralvator.Locker.JiamiLock.Valid)
            {
                msg = "该功能正在升级中，敬请期待！";
            }
            else
            {
                msg = "该功能需要专业版本才提供。";
            }

            XtraMessageBox.Show(msg, Application.Title, MessageBoxButtons.OK);
        }


        /// <summary>
        /// Process.Start with a URL passes it to the shell, which opens it in the default handler.
        /// </summary>
        void OpenLink(string url)
        {
            Process.Start(url);
        }


        /// <summary>
        /// Does nothing when the id is not found or the item is disabled, so a mistyped id fails
        /// silently.
        /// </summary>
        void ExecuteNavigationItem(string navItemId)
        {
            ChoiceActionItem item = FindNavigationItemById(navItemId);
            if (item != null && item.Enabled.ResultValue)
            {
                Application.MainWindow.GetController<ShowNavigationItemController>().ShowNavigationItemAction.DoExecute(item);
            }
        }
        /// <summary>
        /// Searches exactly two levels: it checks the direct children of each top-level navigation
        /// item. Top-level items and deeper items never match. The first matching child is
        /// returned, and null if none matches.
        /// </summary>
        public ChoiceActionItem FindNavigationItemById(String navId)
        {

            foreach (ChoiceActionItem chItem in Application.MainWindow.GetController<ShowNavigationItemController>().ShowNavigationItemAction.Items)
            {
                foreach (ChoiceActionItem subItem in chItem.Items)
                {
                    if (subItem.Id == navId)
                    {
                        return subItem;
                    }
                }
            }
            return null;
        }

        #endregion method








        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Limits the controller to views of Placeholder_Home and hooks the event that does all the
        /// wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.TargetObjectType = typeof(Placeholder_Home);
            this.ViewControlsCreated += new System.EventHandler(this.Home_ViewController_ViewControlsCreated);

        }

        #endregion InitializeComponent


    }
}
