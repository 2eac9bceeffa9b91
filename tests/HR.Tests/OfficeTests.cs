/*
 * Tests of training records, dormitory charges and document templates. The store tests build
 * objects with New, commit Os and check the values on the object Reloaded returns. The UI tests
 * call Start and edit objects that a separate object space has already committed. They then run
 * Save on the detail view's frame and read the outcome through yet another object space, so only
 * committed data is checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using HR.Module.Bangong;
using HR.Module.Info;
using HR.Module.Peixun;
using Xunit;

namespace HR.Tests
{
    public class OfficeTests : StoreTest
    {
        // Job 81: a training record counts its days from start to end.
        [Fact]
        public void Training_CountsDays()
        {
            // 1 to 5 March must give Tianshu 4, which is the end date minus the start date, not
            // the five days counted inclusively.
            var t = New<PeixunJilu>(p => { p.Yuangong = Employee("王五"); p.KaishiRiqi = new DateTime(2024, 3, 1); p.JieshuRiqi = new DateTime(2024, 3, 5); });
            Os.CommitChanges();
            var saved = Reloaded(t);
            Assert.Equal(4m, saved.Tianshu);
            Assert.Equal("王五", saved.Yuangong.Name);
        }

        // Job 82: a dormitory charge is (end reading - start reading) x unit price, whichever field is typed last.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DormitoryCharge_IsReadingsTimesPrice(bool priceFirst)
        {
            // Each charge gets its own new Sushe; the readings and price are then set directly on
            // the object, in the order the case asks for.
            var fee = New<SusheFeiyong>(f => f.Sushe = New<Sushe>());
            // With priceFirst the price comes before both readings, otherwise after them. Both
            // orders must give the same totals, so setting any of the three fields has to refresh
            // the derived ones.
            if (priceFirst) fee.Danjia = 0.5m;
            fee.KaishiDushu = 100m;
            fee.JieshuDushu = 160m;
            if (!priceFirst) fee.Danjia = 0.5m;
            Os.CommitChanges();
            var saved = Reloaded(fee);
            // 160 - 100 = 60 units, and 60 x 0.5 = 30 for the amount.
            Assert.Equal(60m, saved.Shuliang);
            Assert.Equal(30m, saved.Amount);
        }
    }

    // Office jobs run from the program's UI.
    public class OfficeUiTests : AppTest
    {
        // Job 83: a file chosen in a saved document template's detail view is saved with it and comes back to disk byte for byte.
        [Fact]
        public void DocTemplate_KeepsItsFile()
        {
            Start();
            string source = Path.Combine(Path.GetTempPath(), "h13-模板.doc"), copy = Path.GetTempFileName();
            var bytes = new byte[5000];
            // Seed 83 makes the 5000 bytes the same on every run, and random content lets the byte
            // comparison catch any truncation or change.
            new Random(83).NextBytes(bytes);
            File.WriteAllBytes(source, bytes);
            try
            {
                // The document is committed first, so the detail view edits a stored object rather
                // than a new one.
                ObjectSpace seed = App.CreateObjectSpace();
                var doc = seed.CreateObject<Doc>(); doc.DocTitle = "劳动合同";
                seed.CommitChanges();
                ObjectSpace os = App.CreateObjectSpace();
                DetailView dv = DetailViewOf(os.GetObject(doc), os);
                dv.GetItems<FileDataPropertyEditor>().Single(e => e.PropertyName == "DocData").LoadFile(source);
                Run(dv.Frame, "Save");

                // A new object space reads the saved data from the store, not from the editing
                // session.
                os = App.CreateObjectSpace();
                DetailView again = DetailViewOf(os.GetObject(doc), os);
                // Single without a filter expects the view to hold exactly one file editor and
                // throws otherwise.
                again.GetItems<FileDataPropertyEditor>().Single().SaveFile(copy);
                Assert.Equal("h13-模板.doc", ((Doc)again.CurrentObject).DocData.FileName);
                Assert.Equal(bytes, File.ReadAllBytes(copy));
            }
            finally { File.Delete(source); File.Delete(copy); }
        }

        // Job 83: a category renamed and a document retitled and recategorised in their detail views keep the edits (plain setters).
        [Fact]
        public void DocAndCategoryEdits_AreSaved()
        {
            Start();
            ObjectSpace seed = App.CreateObjectSpace();
            var cat = seed.CreateObject<DocCategory>(); cat.Name = "旧类型";
            var other = seed.CreateObject<DocCategory>(); other.Name = "其他类型";
            var doc = seed.CreateObject<Doc>(); doc.DocTitle = "旧标题"; doc.DocCategory = cat;
            seed.CommitChanges();

            ObjectSpace os = App.CreateObjectSpace();
            DetailView cv = DetailViewOf(os.GetObject(cat), os);
            // Setting the control's Text, as typing would, leaves the property to be updated from
            // the editor when Save runs.
            TypeInto(cv, "Name", "新类型");
            Run(cv.Frame, "Save");
            os = App.CreateObjectSpace();
            DetailView dv = DetailViewOf(os.GetObject(doc), os);
            TypeInto(dv, "DocTitle", "新标题");
            ((IBaseEdit)((PropertyEditor)dv.FindItem("DocCategory")).Control).EditValue = os.GetObject(other);
            Run(dv.Frame, "Save");

            ObjectSpace check = App.CreateObjectSpace();
            Assert.Equal("新类型", check.GetObject(cat).Name);
            Assert.Equal(new[] { "新标题", "其他类型" }, new[] { check.GetObject(doc).DocTitle, check.GetObject(doc).DocCategory.Name });
        }
        /// <summary>
        /// Works only for editors whose control is a WinForms Control; the cast throws for any
        /// other.
        /// </summary>
        static void TypeInto(DetailView dv, string property, string text) { ((Control)((PropertyEditor)dv.FindItem(property)).Control).Text = text; }
    }
}
