/*
 * Keeps local Doc records in step with an online template list and opens a Doc's link in the
 * default browser. The download action fetches DocsInfo items through MelviriaHelper, then updates
 * or adds Doc and DocCategory records, matched by MelviriaDocId and category Name, committing each
 * one. The open-link action uses the first selected Doc, while the detail-view button
 * btn_OpenWebLink uses the current Doc and is enabled only for Docs flagged IsFromMelviria. Both
 * routes go through OpenWebLink, which launches only absolute http or https addresses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Layout;
using System.Windows.Forms;
using System.Security;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Security;
using DevExpress.XtraEditors.Controls;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.SystemModule;
using HR.Module.Info;
using Draleren.Software.ServiceLayer.SoftService;


namespace HR.Module.Win.Controller
{
    /// <summary>
    /// 文档的控制器
    /// </summary>
    public class Doc_ViewController : ViewController
    {
        public Doc_ViewController()
        {
            // 必须实现此调用。
            InitializeComponent();

            RegisterActions(components);
        }

        /// <summary>
        /// 下载最新文档模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadDoc_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The wait cursor and tips window stay up for the whole download, which runs on the UI
            // thread.
            Cursor.Current = Cursors.WaitCursor;

            frm_Tips tips = new frm_Tips("正在下载...请稍等");
            tips.IsComplete = false;
            tips.Show();
            // DoEvents lets the tips window paint before the blocking download begins.
            System.Windows.Forms.Application.DoEvents();
            
            try
            {
                IList<DocsInfo> docsInfoList = MelviriaHelper.GetDocsInfoList();
                
                // A null or empty list writes nothing, but the view is still refreshed at the end.
                if (docsInfoList != null && docsInfoList.Count > 0)
                {
                    // One object space serves the whole sync, so lookups see categories committed
                    // for earlier items; it is disposed when the sync ends, failed or not.
                    using (ObjectSpace newObjectSpace = Application.CreateObjectSpace())
                    foreach (DocsInfo item in docsInfoList)
                    {
                        // Items lacking a category name or title are skipped, so no nameless
                        // category or untitled Doc is created.
                        if (!string.IsNullOrEmpty(item.ClassName)
                             && !string.IsNullOrEmpty(item.DocName))
                        {
                            // Matching on MelviriaDocId means that downloading again updates the
                            // same Doc instead of adding a duplicate.
                            Doc doc = newObjectSpace.FindObject<Doc>(
                                            new BinaryOperator("MelviriaDocId", item.ID));
                            if (doc == null)
                            {
                                doc = newObjectSpace.CreateObject<Doc>();
                            }

                            DocCategory docCategory = newObjectSpace.FindObject<DocCategory>(
                                new BinaryOperator("Name", item.ClassName));

                            if (docCategory == null)
                            {
                                docCategory = newObjectSpace.CreateObject<DocCategory>();
                                docCategory.Name = item.ClassName;
                                // Committing here stores the new category before the next item's
                                // lookup by Name, so items sharing a ClassName end up in one
                                // category.
                                newObjectSpace.CommitChanges();
                            }

                            doc.DocCategory = docCategory; // 设置文档类别
                            doc.DocTitle = item.DocName; // 文档标题
                            doc.CreatedDate = item.PublishDate; // 发布时间
                            doc.IsFromMelviria = true; // 标识采用的是网上文档模板
                            doc.MelviriaDocUrl = item.DocUrl; // 设置网上文档模板的Url
                            doc.MelviriaDocId = item.ID; // 设置文档的ID
                            doc.Save();
                            // Each Doc is committed as soon as it is filled in, so items processed
                            // before an exception stay saved.
                            newObjectSpace.CommitChanges();
                        }
                    }
                }
            }
            catch
            {
                // Rethrowing keeps the original exception; the finally block still restores the
                // cursor and marks the tips done.
                throw;
            }
            finally
            {
                // Set on both success and failure, so the tips window is always told the work has
                // ended.
                tips.IsComplete = true;
                Cursor.Current = Cursors.Default;
            }

            // Runs only when no exception escaped, reloading the list so synced Docs appear.
            ObjectSpace.Refresh();
        }

        /// <summary>
        /// 打开网上文档模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenMelviriaDocLink_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (View.SelectedObjects != null && View.SelectedObjects.Count > 0)
            {
                // When several Docs are selected, only the first one is opened.
                Doc doc = View.SelectedObjects[0] as Doc;
                if (doc.IsFromMelviria)
                {
                    OpenWebLink(doc.MelviriaDocUrl);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("非网上文档模板，无法打开", "温馨提示");
                }
            }
        }

        /// <summary>
        /// Button found in OnViewControlsCreated, kept so view_CurrentObjectChanged can update its
        /// Enabled state; it stays null until a detail view holds that item.
        /// </summary>
        private Button btn = null;

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

            DetailView dView = View as DetailView;
            if (dView != null)
            {
                Doc currentDoc = dView.CurrentObject as Doc;
                // A null current object or a Doc without IsFromMelviria leaves the button disabled.
                bool enabled = currentDoc != null && currentDoc.IsFromMelviria;
                
                foreach (ControlDetailItem item in dView.GetItems<ControlDetailItem>())
                {
                    if (item.Id == "btn_OpenWebLink")
                    {
                        btn = item.Control as Button;
                        btn.Text = "打开网上文档模板";
                        btn.Enabled = enabled;
                        // string.Concat turns a null Tag into an empty string, so an untouched
                        // button gets one Click handler; the "registered" tag blocks a second
                        // subscription when controls are created again on the same button.
                        if(string.Concat(btn.Tag) == "")
                        {
                            btn.Click += new EventHandler(btn_Click);
                            btn.Tag = "registered";
                        }
                        // Only the first item with this Id is used.
                        break;
                    }
                }
                dView.CurrentObjectChanged +=new EventHandler(view_CurrentObjectChanged);
            }
        }

        /// <summary>
        /// Re-evaluates the button when the detail view moves to another Doc, applying the same
        /// IsFromMelviria rule as OnViewControlsCreated.
        /// </summary>
        void view_CurrentObjectChanged(object sender, EventArgs e)
        {
            DetailView dView = View as DetailView;

            if (dView != null)
            {
                Doc currentDoc = dView.CurrentObject as Doc;
                bool enabled = currentDoc != null && currentDoc.IsFromMelviria;
                if (btn != null)
                {
                    if (string.Concat(btn.Tag) == "")
                    {
                        btn.Click += new EventHandler(btn_Click);
                        btn.Tag = "registered";
                    }
                    btn.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Checks only that the URL is non-empty, not IsFromMelviria; OpenWebLink then applies its
        /// own scheme test.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            Doc currentDoc = View.CurrentObject as Doc;
            if (currentDoc != null && !string.IsNullOrEmpty(currentDoc.MelviriaDocUrl))
            {
                OpenWebLink(currentDoc.MelviriaDocUrl);
            }
        }

        /// <summary>
        /// 用默认浏览器打开网页地址（仅限 http/https）
        /// </summary>
        /// <param name="url"></param>
        private static void OpenWebLink(string url)
        {
            Uri uri;
            // Null, relative strings and other schemes fail silently. An http address opens, but a
            // local path such as C:\a.doc parses as a file URI and is rejected.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // AbsoluteUri passes the parsed, normalized form, which the shell hands to the
                // default browser.
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        #region override 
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DownloadDoc_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.OpenMelviriaDocLink_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // DownloadDoc_SimpleAction
            // 
            this.DownloadDoc_SimpleAction.Caption = "下载最新文档模板";
            this.DownloadDoc_SimpleAction.Category = "RecordEdit";
            this.DownloadDoc_SimpleAction.Id = "DownloadDoc_SimpleAction";
            this.DownloadDoc_SimpleAction.Tag = null;
            this.DownloadDoc_SimpleAction.TargetObjectType = typeof(Doc);
            this.DownloadDoc_SimpleAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DownloadDoc_SimpleAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DownloadDoc_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DownloadDoc_SimpleAction_Execute);
            // 
            // OpenMelviriaDocLink_SimpleAction
            // 
            this.OpenMelviriaDocLink_SimpleAction.Caption = "打开网上文档模板";
            this.OpenMelviriaDocLink_SimpleAction.Category = "RecordEdit";
            this.OpenMelviriaDocLink_SimpleAction.Id = "OpenMelviriaDocLink_SimpleAction";
            this.OpenMelviriaDocLink_SimpleAction.Tag = null;
            this.OpenMelviriaDocLink_SimpleAction.TargetObjectType = typeof(Doc);
            this.OpenMelviriaDocLink_SimpleAction.TypeOfView = null;
            this.OpenMelviriaDocLink_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.OpenMelviriaDocLink_SimpleAction_Execute);
            // 
            // Doc_ViewController
            // 
            this.TargetObjectType = typeof(Doc);
        }
        #endregion

        /// <summary>
        /// Both actions are created in InitializeComponent and registered through components in the
        /// constructor.
        /// </summary>
        private SimpleAction DownloadDoc_SimpleAction;

        private SimpleAction OpenMelviriaDocLink_SimpleAction;

        private IContainer components = null;
        #endregion

    }
}
