/*
 * Backs up the application database into the folder held in the Config record's DBBackupPath, from
 * a root-window Tools action. The Execute handler shows a wait cursor and calls BackupDB. BackupDB
 * opens its own object space, reads the config and creates the folder if it is missing. It then
 * branches on the session: a Jet OLE DB connection string means the .mdb file is copied, a
 * SqlConnection means the server runs BACKUP DATABASE, and anything else only gets a warning.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Controller
{
    public class DB_ViewController : ViewController
    {
        private SimpleAction BackupDB_SimpleAction;
        /// <summary>
        /// Prefix of every backup file name; a yyyyMMddHHmmss timestamp and the extension follow
        /// it.
        /// </summary>
        private string dbBakName="melviria.hr.db.";

        private System.ComponentModel.IContainer components = null;

        public DB_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        private void BackupDB_SimpleAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                // The finally block restores the cursor even when BackupDB throws, and the
                // exception still reaches the caller.
                Cursor.Current = Cursors.WaitCursor;
                BackupDB();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void BackupDB()
        {
            ObjectSpace os = Application.CreateObjectSpace();
            DevExpress.Xpo.Session sess = os.Session;

            // Null criteria returns whichever Config object is found first; a single configuration
            // record is expected.
            Module.Misc.Config cfg = os.FindObject<Module.Misc.Config>(null);

            if (cfg == null || string.IsNullOrEmpty(cfg.DBBackupPath))
            {
                XtraMessageBox.Show("没有在系统配置中设置备份的路径。请先设置正确的路径再执行备份操作。", Application.Title,
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (!Directory.Exists(cfg.DBBackupPath))
                {
                    Directory.CreateDirectory(cfg.DBBackupPath);
                }

                if (sess.ConnectionString.Contains("Microsoft.Jet.OLEDB"))
                {
                    // Path.Combine keeps an absolute Data Source as is and resolves a relative one
                    // against the application folder.
                    string strDBFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Utils.GetItemValueFromConnectionString(sess.ConnectionString, "Data Source"));
                    string strDBBakFullPath = Path.Combine(cfg.DBBackupPath, string.Format(dbBakName + "{0}.mdb", DateTime.Now.ToString("yyyyMMddHHmmss")));
                    // Without overwrite, File.Copy throws if a backup with the same
                    // second-resolution name already exists.
                    File.Copy(strDBFullPath, strDBBakFullPath);

                    DialogResult dlgRst = XtraMessageBox.Show(string.Format("备份数据成功，备份文件保存在{0}。", cfg.DBBackupPath), Application.Title,
                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // OK is the only button, so closing the box normally opens the backup folder
                    // in the shell.
                    if (dlgRst == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(cfg.DBBackupPath);
                    }

                }
                else if (sess.Connection is SqlConnection)
                {
                    string dbName = sess.Connection.Database;
                    SqlConnection cn = sess.Connection as SqlConnection;
                    string backupFullName = Path.Combine(cfg.DBBackupPath, string.Format(dbBakName + "{0}.bak", DateTime.Now.ToString("yyyyMMddHHmmss")));
                    // Database name and target path go in as parameters. The path is resolved on
                    // the SQL Server machine, which is why the message below points there.
                    string sentence = "backup database @dbName to disk = @backupFullName";

                    SqlCommand backupCmd = new SqlCommand(sentence, cn);
                    backupCmd.Parameters.AddWithValue("@dbName", dbName);
                    backupCmd.Parameters.AddWithValue("@backupFullName", backupFullName);
                    // Runs on the UI thread on the session's own connection, under the command's
                    // default timeout.
                    backupCmd.ExecuteNonQuery();
                    XtraMessageBox.Show(string.Format("备份数据成功，备份文件保存在数据库所在电脑的{0}。", cfg.DBBackupPath), Application.Title,
                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    XtraMessageBox.Show("不能对当前数据库进行备份。请联系软件开发商。", Application.Title,
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

        }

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
            this.BackupDB_SimpleAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // BackupDB_SimpleAction
            // 
            this.BackupDB_SimpleAction.Caption = "备份数据库";
            this.BackupDB_SimpleAction.Category = "Tools";
            this.BackupDB_SimpleAction.Id = "BackupDB_SimpleAction";
            this.BackupDB_SimpleAction.Tag = null;
            this.BackupDB_SimpleAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.BackupDB_SimpleAction.TypeOfView = null;
            this.BackupDB_SimpleAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.BackupDB_SimpleAction_Execute);

        }
        #endregion
    }
}
