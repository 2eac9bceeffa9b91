/*
 * Runs the HRModule database updater directly against the StoreTest provider and checks what it
 * seeded through fresh object spaces from Other. The first test runs it twice, deleting the stored
 * ModuleInfo rows in between so the second run is not skipped, and then requires every seeded
 * record to exist exactly once with its seeded values. The second test checks that a DocCategory
 * carrying a SystemCode throws on deletion, while one the user created is deleted normally.
 */
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.BaseImpl;
using HR.Module;
using HR.Module.Info;
using HR.Module.Kaoqin;
using HR.Module.Melviria;
using HR.Module.Misc;
using Xunit;

namespace HR.Tests
{
    /// <summary>
    /// Each test here calls RunUpdaters itself before it reads any seeded data.
    /// </summary>
    public class SystemTests : StoreTest
    {
        /// <summary>
        /// The updater is built for HRModule alone, on the test's own Provider.
        /// </summary>
        void RunUpdaters() { new DatabaseUpdater(Provider, new ModuleBase[] { new HRModule() }).Update(); }

        // Job 2: the module updater seeds the admin, its role, the settings singletons and the report catalogue once.
        [Fact]
        public void Updater_SeedsOnce_AndAddsNoDuplicatesOnALaterUpdate()
        {
            RunUpdaters();
            // The using disposes this object space once the deletion is committed.
            using (var os = Other())
            {
                // Forgetting the stored module versions makes the next start run the updaters again, as a version change does.
                os.Delete(os.GetObjects<ModuleInfo>());
                os.CommitChanges();
            }
            // With the versions forgotten, this second run executes the updaters again; they must
            // reuse the existing records instead of adding copies.
            RunUpdaters();

            var check = Other();
            // Single over all User rows, and over all Role rows below, is what catches a duplicate
            // made by the second run.
            var admin = check.GetObjects<User>().Single();
            Assert.Equal("admin", admin.UserName);
            Assert.True(admin.ComparePassword(""));
            var role = check.GetObjects<Role>().Single();
            Assert.Equal("Administrators", role.Name);
            Assert.Contains(role, admin.Roles);
            // Two stored permissions: the object access permission and the model edit permission,
            // both checked below.
            Assert.Equal(2, role.PersistentPermissions.Count);
            var all = role.Permissions.OfType<ObjectAccessPermission>().Single();
            Assert.Equal(typeof(object), all.ObjectType);
            // With typeof(object) as its type and all five access flags, the permission grants
            // full access to every persistent type.
            Assert.Equal(ObjectAccess.Create | ObjectAccess.Read | ObjectAccess.Write | ObjectAccess.Delete | ObjectAccess.Navigate, all.AllowedAccess);
            Assert.Single(role.Permissions.OfType<EditModelPermission>());

            Assert.Equal(@"D:\HR_DB_BAK\", check.GetObjects<Config>().Single().DBBackupPath);
            Assert.Single(check.GetObjects<MelviriaZhanghao>());
            Assert.Equal("示例客服", check.GetObjects<LianxiMelviria>().Single().KehuZhuanyuan);
            Assert.Single(check.GetObjects<Placeholder_FabuZhaopin>());
            Assert.Single(check.GetObjects<Placeholder_Home>());
            Assert.Equal("未命名", check.GetObjects<QiyeXinxi>().Single().Name);
            // Both lists are sorted, so the comparison does not depend on the order the store
            // returns rows in.
            Assert.Equal(new[] { "Default", "Hetong" }, check.GetObjects<DocCategory>().Select(d => d.SystemCode).OrderBy(s => s));
            Assert.Equal("示例招聘网", check.GetObjects<ZhaopinLaiyuan>().Single().Name);
            Assert.Equal(3500m, check.GetObjects<KoushuiQizhengdian>().Single().Amount);
            var kq = check.GetObjects<KaoqinShezhi>().Single();
            Assert.Equal("127.0.0.1", kq.IP);
            Assert.True(kq.ShenheTiaoban && kq.IsKuatian && !kq.ShenheQingjia);
            Assert.Equal(6100, kq.ChidaoKuanggongFenzhong);

            var reports = check.GetObjects<ReportData>();
            Assert.Equal(16, reports.Count);
            Assert.Equal(new[] { "工资单报表" }, reports.Where(r => r.IsInplaceReport).Select(r => r.Name));
            // Every one of the 16 stored entries must produce a report, so each seeded layout must
            // load.
            Assert.All(reports, r => Assert.NotNull(r.LoadXtraReport()));
        }

        // Job 83: a category the system defined (SystemCode) refuses deletion; a user's own category goes.
        [Fact]
        public void DocCategory_WithSystemCode_CannotBeDeleted()
        {
            RunUpdaters();
            var os = Other();
            // Hetong is one of the two system codes the updater seeds.
            var hetong = os.FindObject<DocCategory>(CriteriaOperator.Parse("SystemCode = 'Hetong'"));
            var own = os.CreateObject<DocCategory>();
            own.Name = "我的文档";
            os.CommitChanges();

            // The exception comes from os.Delete itself, before any commit, and carries this exact
            // message.
            var ex = Assert.Throws<UserFriendlyException>(() => os.Delete(hetong));
            Assert.Equal("合同模板是系统定义类型，不允许删除", ex.Message);
            // own has no SystemCode, so its deletion goes through and the commit removes it.
            os.Delete(own);
            os.CommitChanges();

            // Read through a new object space: only the two seeded categories may remain.
            Assert.Equal(new[] { "合同模板", "默认文档" }, Other().GetObjects<DocCategory>().Select(d => d.Name).OrderBy(n => n));
        }
    }
}
