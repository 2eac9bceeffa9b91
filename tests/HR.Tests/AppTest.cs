/*
 * Base class for tests that drive the program's Windows Forms application with no visible UI. The
 * constructor gives each test instance a fresh in-memory store and runs Setup and then
 * UpdateDatabase, so every test starts from freshly seeded data. Start logs on and builds the main
 * window, and Main does this on first use with the defaults. The helpers open list and detail
 * views in extra windows that Dispose later closes. Answering drives the modal dialogs that an
 * action opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Templates;
using HR.Win;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;

namespace HR.Tests
{
    // The program started headless: HRWindowsFormsApplication over its own memory-only store, set up, updated (seeded),
    // logged on and given its main window (template form not shown, no message loop).
    public abstract class AppTest : IDisposable
    {
        protected class TestApplication : HRWindowsFormsApplication
        {
            public readonly List<Exception> Errors = new List<Exception>();
            /// <summary>
            /// Adds each exception to Errors, so a test can assert on it after the call that raised
            /// it.
            /// </summary>
            public override void HandleException(Exception e) { Errors.Add(e); }

            // Logs on through the security's logon parameters as the logon form fills them; throws when refused.
            public void LogonAs(string userName, string password)
            {
                var p = (AuthenticationStandardLogonParameters)Security.LogonParameters;
                p.UserName = userName;
                p.Password = password;
                Security.Logon(CreateObjectSpace());
            }
            public Window CreateMainWindow()
            {
                MainWindow = CreateWindow(true);
                new XtraFormTemplateBase(MainWindow, true, null, null);
                ShowStartupNavigationItem();
                return MainWindow;
            }
        }

        protected readonly TestApplication App = new TestApplication();
        readonly List<Window> windows = new List<Window>();

        /// <summary>
        /// Runs once, before the first instance is built, so the client configuration is back in
        /// place before any Setup reads it.
        /// </summary>
        static AppTest() { ClientConfiguration.Restore(); }

        protected AppTest()
        {
            // A new 32-hex-digit store name for each instance keeps tests from seeing each other's
            // data.
            App.ConnectionString = "XpoProvider=InMemoryDataStore;Store=" + Guid.NewGuid().ToString("N");
            App.Setup();
            App.UpdateDatabase();
        }

        // Logs on (admin with the empty password by default) and creates the main window showing the start-up item.
        protected Window Start(string userName = "admin", string password = "")
        {
            App.LogonAs(userName, password);
            return App.CreateMainWindow();
        }
        /// <summary>
        /// The first access with no main window logs on as admin; later accesses reuse that window.
        /// </summary>
        protected Window Main { get { return App.MainWindow ?? Start(); } }

        protected View ShowNavigationItem(string id)
        {
            var nav = Main.GetController<ShowNavigationItemController>();
            // An unknown id throws ArgumentException naming it; the view returned is whatever the
            // action left in the main window.
            nav.ShowNavigationItemAction.DoExecute(nav.FindItem(id) ?? throw new ArgumentException("No navigation item " + id));
            return Main.View;
        }
        protected View CurrentView { get { return Main.View; } }

        // Shows a view in a new window with its template form, as the show-view strategy does for a new window.
        protected Window InWindow(View view)
        {
            Window w = App.CreateWindow(false);
            new XtraFormTemplateBase(w, false, null, null);
            w.SetView(view);
            // Recorded so Dispose releases the window and its template form.
            windows.Add(w);
            return w;
        }
        protected ListView ListViewOf<T>(string viewId = null, ObjectSpace os = null)
        {
            var cs = new CollectionSource(os ?? App.CreateObjectSpace(), typeof(T));
            // With no viewId, T's default list view is used; with no os, a new object space is
            // created.
            return (ListView)InWindow(App.CreateListView(viewId ?? App.FindListViewId(typeof(T)), cs, true)).View;
        }
        protected DetailView DetailViewOf(object obj, ObjectSpace os)
        {
            return (DetailView)InWindow(App.CreateDetailView(os, obj)).View;
        }
        protected DetailView NewDetailView<T>(Action<T> init = null)
        {
            ObjectSpace os = App.CreateObjectSpace();
            T obj = os.CreateObject<T>();
            if (init != null) init(obj);
            return DetailViewOf(obj, os);
        }

        protected T Controller<T>(Frame frame) where T : Controller
        { return frame.GetController<T>() ?? throw new ArgumentException("No controller " + typeof(T).Name); }
        /// <summary>
        /// Searches the actions of every controller in the frame and takes the first one whose id
        /// matches.
        /// </summary>
        protected ActionBase Action(Frame frame, string id)
        { return frame.Controllers.SelectMany(c => c.Actions).FirstOrDefault(x => x.Id == id) ?? throw new ArgumentException("No action " + id); }
        /// <summary>
        /// Throws InvalidCastException if the action found is not a SimpleAction.
        /// </summary>
        protected void Run(Frame frame, string actionId) { ((SimpleAction)Action(frame, actionId)).DoExecute(); }
        protected void Run(Frame frame, string actionId, string itemId)
        {
            var a = (SingleChoiceAction)Action(frame, actionId);
            a.DoExecute(a.Items.Find(itemId, ChoiceActionItemFindType.Recursive, ChoiceActionItemFindTarget.Any));
        }

        public virtual void Dispose()
        {
            // MainWindow is null when Start never ran, so it is filtered out.
            foreach (Window w in windows.Concat(new[] { App.MainWindow }).Where(w => w != null))
            {
                w.Dispose();
                ((System.Windows.Forms.Form)w.Template).Dispose();
            }
            if (App.Security != null) App.Security.Logoff();
        }

        // Runs act and answers the modal forms it opens, in order; returns their texts (a message box's message, else the title).
        protected static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that a dialog opened by act runs.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Picks the newest visible modal form not yet seen; seen makes sure each
                    // dialog is handled only once across ticks.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                    if (f == null) return;
                    seen.Add(f);
                    // The non-public instance field of this name is present on message-box forms;
                    // any other form has its title recorded instead.
                    FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(message != null ? (string)message.GetValue(f) : f.Text);
                    // With two answers, the first two dialogs get answers[0] and answers[1]; a
                    // third (Count 3 > 2) is cancelled.
                    Action<Form> answer = texts.Count <= answers.Length ? answers[texts.Count - 1] : x => x.DialogResult = DialogResult.Cancel;
                    // Posted rather than called directly, so the answer runs after this tick
                    // returns, inside the dialog's own message loop.
                    f.BeginInvoke((MethodInvoker)(() => answer(f)));
                };
                timer.Start();
                act();
            }
            return texts;
        }
        /// <summary>
        /// Depth-first: each control comes before its descendants.
        /// </summary>
        protected static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }
        /// <summary>
        /// First throws if no button anywhere in the form has that text.
        /// </summary>
        protected static Action<Form> Press(string text) { return f => All(f).OfType<Button>().First(b => b.Text == text).PerformClick(); }
        /// <summary>
        /// Single throws unless exactly one control with that name exists anywhere under the form.
        /// </summary>
        protected static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true).Single(); }
    }
}
