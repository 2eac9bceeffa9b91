/*
 * Customizes the main window's status bar by adding a welcome message. When ConnectedHelper
 * reports the Melviria service is reachable, it also rotates news links there and sends a one-time
 * login report. Activation hooks the template controller's status-message event and the window's
 * ViewChanged event. The first view change after the status bar is found starts two WinForms
 * timers, which drive RenderLink and UpdateSoftLogin on the UI thread. The counters are static and
 * shared by every instance in the process, so the timers start only once per run.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using System.Collections.Generic;
using DevExpress.XtraBars;
using System;
using DevExpress.ExpressApp.Win.Templates;
using System.Diagnostics;
using System.Windows.Forms;

namespace HR.Module.Win.Controller
{
    public class CustomizeWindowStatusMessages_WindowController : WindowController
    {
        private WindowTemplateController controller;
        private System.ComponentModel.IContainer components = null;
        //Melviria start
        private static int MelviriaNewsIndex = -1;
        private static int MelviriaNewsCount = 0;
        /// <summary>
        /// Zero means the timers have not been started yet; the counter also grows with each fetch
        /// attempt and scales the retry delay in RenderLink.
        /// </summary>
        private static int TimesOfTryConnect = 0;
        //Melviria end

        public CustomizeWindowStatusMessages_WindowController()
        {
            InitializeComponent();

            RegisterActions(components);
            TargetWindowType = WindowType.Main;
            Activated += new System.EventHandler(CustomizeWindowStatusMessages_WindowController_Activated);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

     //Melviria start
        private IList<MelviriaNews> newsList = null;
        private void ShowNewsFromMelviriaAndUpdateSoftLogin()
        {
            // The counter is incremented only once a bar named StatusBar is found, so view changes
            // that happen before the bar exists keep retrying.
            if (TimesOfTryConnect == 0)
            {
                XtraFormTemplateBase wt = (Window.Template as XtraFormTemplateBase);
                if (wt != null)
                {
                    if (View != null)
                    {
                        if (wt.BarManager != null)
                        {                            
                            foreach (Bar bar in wt.BarManager.Bars)
                            {
                                if (bar.BarName == "StatusBar")
                                {
                                    TimesOfTryConnect++;
                                    // The first news tick comes after 10 s and the login report
                                    // after 20 s.
                                    Timer timerForRenderNews = new Timer();
                                    timerForRenderNews.Interval = 10000;
                                    timerForRenderNews.Tick += new EventHandler(delegate(object sender, EventArgs e)
                                    {
                                        RenderLink(timerForRenderNews, bar);
                                    });
                                    timerForRenderNews.Start();

                                    Timer timerForLogin = new Timer();
                                    timerForLogin.Interval = 20000;
                                    timerForLogin.Tick += new EventHandler(delegate(object sender, EventArgs e)
                                    {
                                        UpdateSoftLogin(timerForLogin);
                                    });
                                    timerForLogin.Start();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void RenderLink(Timer t, Bar bar)
        {
            // When the service becomes unreachable, the news timer is stopped and disposed, which
            // ends the rotation for this run.
            if (!ConnectedHelper.CanConnectToMelviriaService)
            {
                t.Stop();
                t.Dispose();
            }
            else
            {
                BarItem link = null;
                if (newsList == null)
                {
                    newsList = MelviriaHelper.GetMelviriaNews();
                    // Each fetch that yields no list lengthens the wait. After the hookup sets the
                    // counter to 1, a null result gives (1+1)*10*1000 = 20000 ms, the next 30000
                    // ms, and so on. A non-null list, even an empty one, is kept and never fetched
                    // again.
                    t.Interval = (TimesOfTryConnect + 1) * 10 * 1000;//慢点读新闻
                    TimesOfTryConnect++;
                }
                if (newsList != null && newsList.Count > 0)
                {
                    
                        t.Interval = 10000;
                        MelviriaNewsCount = newsList.Count;
                        // The index wraps around the list, so with 3 items it goes 0, 1, 2, 0.
                        MelviriaNewsIndex = MelviriaNewsIndex + 1;
                        if (MelviriaNewsIndex > MelviriaNewsCount - 1)
                        {
                            MelviriaNewsIndex = 0;
                        }
                        MelviriaNews tmpNews = newsList[MelviriaNewsIndex];

                        // Reuses the News item created on an earlier tick, swapping only its
                        // caption and the URL kept in Tag.
                        foreach (BarItemLink blink in bar.ItemLinks)
                        {
                            if (blink.Item.Name == "News")
                            {
                                link = blink.Item;
                                link.Caption = tmpNews.Title;
                                link.Tag = tmpNews.UrlPath;
                                break;
                            }
                        }


                        // On the first successful tick this creates the underlined, right-aligned
                        // item and wires OpenPage once; later ticks find it by name.
                        if (link == null)
                        {
                            //创建蓝色超链接。造型用
                            link = new BarStaticItem();
                            link.Name = "News";
                            link.Caption = tmpNews.Title;
                            link.Tag = tmpNews.UrlPath;
                            link.Appearance.Font = new System.Drawing.Font(link.Appearance.Font, System.Drawing.FontStyle.Underline);
                            link.Alignment = BarItemLinkAlignment.Right;
                            bar.ItemLinks.Add(link);
                            link.ItemClick += new ItemClickEventHandler(OpenPage);
                        }
                }
            }
        }

        private void OpenPage(object sender, ItemClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Appending an empty string turns a null Tag into "", so TryCreate simply fails.
            string uriPath = e.Item.Tag + "";
            Uri uri;
            // Only absolute http or https addresses are passed to Process.Start, which opens them
            // with the shell's default handler; anything else is ignored.
            if (Uri.TryCreate(uriPath, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uriPath);
            }
            Cursor.Current = Cursors.Default;
        }

        private void UpdateSoftLogin(Timer t)
        {
            if (ConnectedHelper.CanConnectToMelviriaService)
            {
                MelviriaHelper.UpdateSoftLogin(Application.CreateObjectSpace());
            }
            // The timer is stopped and released after its first tick whether or not the report was
            // sent, so the report runs at most once, with its own new object space.
            t.Stop();
            t.Dispose();
        }
        //Melviria end

        private void CustomizeWindowStatusMessages_WindowController_Activated(object sender, EventArgs e) {
            controller = Frame.GetController<WindowTemplateController>();
            controller.CustomizeWindowStatusMessages += new System.EventHandler<CustomizeWindowStatusMessagesEventArgs>(controller_CustomizeWindowStatusMessages);
            Window.ViewChanged += new EventHandler(Window_ViewChanged);
        }

        protected override void OnDeactivated()
        {
            controller.CustomizeWindowStatusMessages -= new System.EventHandler<CustomizeWindowStatusMessagesEventArgs>(controller_CustomizeWindowStatusMessages);
            Window.ViewChanged -= new EventHandler(Window_ViewChanged);
            base.OnDeactivated();
        }

        void Window_ViewChanged(object sender, EventArgs e) {
            //Melviria start
            try
            {
                // Any exception from the service check or the status-bar setup is swallowed, so a
                // news failure never interrupts view navigation.
                if (ConnectedHelper.CanConnectToMelviriaService)
                {
                    ShowNewsFromMelviriaAndUpdateSoftLogin();
                }
            }
            catch { }
            //Melviria end
        }

        private void controller_CustomizeWindowStatusMessages(object sender, CustomizeWindowStatusMessagesEventArgs e) {
            // This message is appended each time the template controller asks for status messages.
            e.StatusMessages.Add("欢迎使用俊才人力资源管理系统!");
        }
    }
}
