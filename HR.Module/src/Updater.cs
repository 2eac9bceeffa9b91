/*
 * Module database updater that prepares and seeds the HR database. Creating it at once drops two
 * foreign-key constraints when the configured connection uses the Jet OLE DB provider.
 * UpdateDatabaseAfterUpdateSchema then runs three steps in order: it ensures an admin user in a
 * fully privileged Administrators role, adds a default record for each settings and lookup type
 * that has none, and registers each built-in report from an embedded layout. Most steps look up
 * existing data first and only create what is missing, but the admin role's permissions are
 * rebuilt on every run.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Updating;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Utils;
using System.Reflection;
using DevExpress.Xpo.DB;
using System.Security.Permissions;
using System.Security;
using DevExpress.ExpressApp.Reports;
using DevExpress.XtraReports.UI;
using System.Data.OleDb;
using System.Configuration;
using HR.Module.Info;
using HR.Module.Melviria;
using HR.Module.Misc;


namespace HR.Module
{
    public class Updater : ModuleUpdater
    {
        public Updater(DevExpress.Xpo.Session session, Version currentDBVersion) : base(session, currentDBVersion)
        {

            // Runs at construction, before any of the seeding in UpdateDatabaseAfterUpdateSchema.
            PreUpdateDatabaseAfterUpdateSchema();
        }

        public override void UpdateDatabaseAfterUpdateSchema()
        {
            base.UpdateDatabaseAfterUpdateSchema();

            CreateAdmin();
            Init();
            CreateReport();
        }


        /// <summary>
        /// Each pair names a table and the constraint to drop from it. Only Jet OLE DB connections
        /// are touched, detected by a case-insensitive match on the provider in the
        /// ConnectionString entry. Any other database skips the block entirely.
        /// </summary>
        void PreUpdateDatabaseAfterUpdateSchema()
        {
            List<string[]> ConstraintItems = new List<string[]>();
            ConstraintItems.Add(new string[] { "Cheliang", "FK_Cheliang_Yuangong" });
            ConstraintItems.Add(new string[] { "SusheFeiyong", "FK_SusheFeiyong_Yuangong" });

            string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            if (connectionString.ToLower().Contains("provider=microsoft.jet.oledb"))
            {
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();
                    if (connection != null)
                    {
                        foreach (string[] item in ConstraintItems)
                        {
                            OleDbCommand command = connection.CreateCommand();
                            string TableName = item[0];
                            string ConstraintName = item[1];
                            if (!string.IsNullOrEmpty(TableName) && !string.IsNullOrEmpty(ConstraintName))
                            {
                                // Any failure, such as the constraint already being gone, is
                                // swallowed, so each pair is tried on its own and the updater
                                // keeps going.
                                try
                                {
                                    command.CommandText = string.Format("ALTER TABLE {0} DROP CONSTRAINT {1}", TableName, ConstraintName);
                                    command.ExecuteNonQuery();
                                }
                                catch
                                { }
                            }

                        }
                    }
                    connection.Close();
                }
            }

        }

        #region 系统初始数据

        void CreateAdmin()
        {

            // An existing admin user is reused as it is; the name and password are set only when
            // the user is created here.
            User user = Session.FindObject<User>(new BinaryOperator("UserName", "admin", BinaryOperatorType.Equal));
            if (user == null)
            {
                user = new User(Session);
                user.UserName = "admin";
                user.FirstName = "管理员";
                user.SetPassword("");
            }

            Role adminRole = Session.FindObject<Role>(new BinaryOperator("Name", "Administrators"));
            if (adminRole == null)
            {
                adminRole = new Role(Session);
                adminRole.Name = "Administrators";
            }
            // Deletes the first permission until none remain, so the role ends with only the
            // permissions added next, whatever it held before.
            while (adminRole.PersistentPermissions.Count > 0)
            {
                Session.Delete(adminRole.PersistentPermissions[0]);
            }
            // Grants create, read, write, delete and navigate on every type through
            // typeof(object), plus the right to edit the application model.
            adminRole.AddPermission(new ObjectAccessPermission(typeof(object), ObjectAccess.Create | ObjectAccess.Read | ObjectAccess.Write | ObjectAccess.Delete | ObjectAccess.Navigate));
            adminRole.AddPermission(new EditModelPermission(ModelAccessModifier.Allow));
            adminRole.Save();
            user.Roles.Add(adminRole);
            user.Save();
        }

        void Init()
        {
            // FindObject with null criteria returns any stored instance. Each block below
            // therefore creates a record only when its type has none at all and leaves an existing
            // one untouched.
            Config config = Session.FindObject<Config>(null);
            if (config == null)
            {
                config = new Config(Session);
                // A new config gets a fixed backup folder path; edit it here to change the default
                // for fresh databases.
                config.DBBackupPath = @"D:\HR_DB_BAK\";
                Session.Save(config);
            }

            //MelviriaZhanghao
            MelviriaZhanghao juncaizhanghao = Session.FindObject<MelviriaZhanghao>(null);
            if (juncaizhanghao == null)
            {
                juncaizhanghao = new MelviriaZhanghao(Session);
                Session.Save(juncaizhanghao);
            }


            // Seeded only when absent, with placeholder contact fields.
            LianxiMelviria lianxijuncai = Session.FindObject<LianxiMelviria>(null);
            if (lianxijuncai == null)
            {
                lianxijuncai = new LianxiMelviria(Session);
                lianxijuncai.ZhixianDianhua = "010-55501234";
                lianxijuncai.Chuanzhen = "010-55505678";
                lianxijuncai.KehuZhuanyuan = "示例客服";
                lianxijuncai.TongyiTouSuRexian = "010-55501234";
                lianxijuncai.ZongjiHaoma = "010-55501234";
                Session.Save(lianxijuncai);
            }

            Placeholder_FabuZhaopin placeholder_fabuzhaopin = Session.FindObject<Placeholder_FabuZhaopin>(null);
            if (placeholder_fabuzhaopin == null)
            {
                placeholder_fabuzhaopin = new Placeholder_FabuZhaopin(Session);
                Session.Save(placeholder_fabuzhaopin);
            }
            Placeholder_Home placeholder_home = Session.FindObject<Placeholder_Home>(null);
            if (placeholder_home == null)
            {
                placeholder_home = new Placeholder_Home(Session);
                Session.Save(placeholder_home);
            }


            // The company record starts with a placeholder name; this is the same type that Bumen
            // roots store as their company.
            QiyeXinxi qiyexinxi = Session.FindObject<QiyeXinxi>(null);
            if (qiyexinxi == null)
            {
                qiyexinxi = new QiyeXinxi(Session);
                qiyexinxi.Name = "未命名";
                Session.Save(qiyexinxi);
            }

            // The two document categories are found by SystemCode rather than by any instance, so
            // each code is created separately if missing.
            DocCategory doc = Session.FindObject<DocCategory>(CriteriaOperator.Parse("SystemCode = 'Hetong'"));
            if (doc == null)
            {
                doc = new DocCategory(Session);
                doc.Name = "合同模板";
                doc.SystemCode = "Hetong";
                Session.Save(doc);
            }
            doc = Session.FindObject<DocCategory>(CriteriaOperator.Parse("SystemCode = 'Default'"));
            if (doc == null)
            {
                doc = new DocCategory(Session);
                doc.Name = "默认文档";
                doc.SystemCode = "Default";
                Session.Save(doc);
            }



            ZhaopinLaiyuan zhaopinlaiyuan = Session.FindObject<ZhaopinLaiyuan>(null);
            if (zhaopinlaiyuan == null)
            {
                zhaopinlaiyuan = new ZhaopinLaiyuan(Session);
                zhaopinlaiyuan.Name = "示例招聘网";
                Session.Save(zhaopinlaiyuan);
            }

            KoushuiQizhengdian koushuiqizhengdian = Session.FindObject<KoushuiQizhengdian>(null);
            if (koushuiqizhengdian == null)
            {
                koushuiqizhengdian = new KoushuiQizhengdian(Session);
                koushuiqizhengdian.Amount = 3500m;
                Session.Save(koushuiqizhengdian);
            }

            //考勤设置
            HR.Module.Kaoqin.KaoqinShezhi KQConfig = Session.FindObject<HR.Module.Kaoqin.KaoqinShezhi>(null);
            // A new attendance settings record gets the fixed values below; an existing one is not
            // changed.
            if (KQConfig == null)
            {
                KQConfig = new HR.Module.Kaoqin.KaoqinShezhi(Session);
                KQConfig.IP = "127.0.0.1";
                KQConfig.TongxunFangshi = "TCP/IP";
                KQConfig.JisuanLizhiDangtain = true;

                KQConfig.ShenheBuqian = false;
                KQConfig.ShenheTiaoban = true;
                KQConfig.ShenheJiaban = false;
                KQConfig.ShenheQingjia = false;


                KQConfig.IsKuatian = true;
                KQConfig.ZaotuiKuanggongFenzhong = 6100;
                KQConfig.ChidaoKuanggongFenzhong = 6100;

                Session.Save(KQConfig);
            }           
        }

        void CreateReport()
        {
            // Each row pairs a report name with its in-place flag. The name is used both as the
            // stored ReportData name and as the resource file name, so every row needs a matching
            // HR.Module.EmbeddedReports.<name>.repx embedded in this assembly.
            object[,] reportNamesAndInplace = new object[,]
                {
                    {"离职员工清单报表", false},
                    {"岗位变动报表", false},
                    {"工资单报表", true},
                    {"员工工作经历报表", false},
                    {"员工基础资料报表", false},
                    {"员工社会关系报表", false},
                    {"员工证件报表", false},
                    {"月工资报表", false},
                    {"人才储备报表", false},
                    {"月计件工资报表", false},
                    {"离职分类统计报表", false},
                    {"加班明细报表", false},
                    {"考勤日报表", false},
                    {"考勤月报表", false},
                    {"请假明细报表", false},
                    {"调班调休明细报表", false}
                };

            // GetUpperBound(0) is the last row index, 15 for these 16 rows, so the <= bound visits
            // every row.
            for (int i = 0; i <= reportNamesAndInplace.GetUpperBound(0);i++ )
            {
                string RName = reportNamesAndInplace[i, 0].ToString();
                bool IsInplace = Convert.ToBoolean(reportNamesAndInplace[i, 1]);
                // Reports are matched by name, and an existing one is left as it is. A changed
                // embedded layout therefore does not reach a database that already has that
                // report.
                ReportData reportData = Session.FindObject<ReportData>(new BinaryOperator("Name", RName));
                if (reportData == null)
                {
                    reportData = new ReportData(Session);
                    XafReport xafReport = new XafReport();
                    xafReport.ReportName = RName;
                    reportData.IsInplaceReport = IsInplace;
                    xafReport.LoadLayout(GetType().Assembly.GetManifestResourceStream(@"HR.Module.EmbeddedReports." + RName + ".repx"));
                    reportData.SaveXtraReport(xafReport);
                    reportData.Save();
                }
            }
   
        }

        #endregion
    }
}
