/*
 * Payroll UI tests. Data is seeded through Data, which commits its own object space, and a list is
 * opened by navigation id. The job's action then runs inside Ui.Answering, which fills in the
 * modal forms the action opens and returns their texts. Results are read back through fresh object
 * spaces, by employee name in PayOf. The monthly calculation seeds one fully traced employee, 张三,
 * plus cases that must get no pay or no insurance, then reruns the month and a following one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraEditors;
using HR.Module.Info;
using HR.Module.Kaoqin;
using HR.Module.Renshi;
using HR.Module.Xinchou;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace HR.Tests
{
    public class PayrollTests : AppTest
    {
        /// <summary>
        /// Returns the committed object space, so a caller can keep working with the objects it
        /// filled.
        /// </summary>
        ObjectSpace Data(Action<ObjectSpace> fill) { ObjectSpace os = App.CreateObjectSpace(); fill(os); os.CommitChanges(); return os; }
        static Yuangong Employee(ObjectSpace os, string name, Action<Yuangong> init = null)
        {
            var y = os.CreateObject<Yuangong>(); y.Name = name; if (init != null) init(y); return y;
        }
        /// <summary>
        /// Every template made here has JijianBiaozhi true; callers switch it off on the returned
        /// object where needed.
        /// </summary>
        static GongziZhangtao Template(ObjectSpace os, Yuangong y, decimal gangwei, decimal jishui)
        {
            var t = os.CreateObject<GongziZhangtao>(); t.Yuangong = y; t.GangweiGongzi = gangwei; t.JishuiGongzi = jishui; t.JijianBiaozhi = true; return t;
        }
        /// <summary>
        /// FindObject gives null when no pay record matches, which the null assertions rely on.
        /// </summary>
        Gongzi PayOf(string name) { return App.CreateObjectSpace().FindObject<Gongzi>(CriteriaOperator.Parse("Yuangong.Name = ?", name)); }

        // Job 43: 批量设置 lists the employees without a salary template (all of them the first time) and gives each selected one
        // a template with the entered amounts; the summary counts them.
        [Fact]
        public void SalaryTemplates_AreSetInBatch()
        {
            Data(os => { Employee(os, "甲"); Employee(os, "乙"); Employee(os, "丙"); });
            ShowNavigationItem("GongziZhangtao_ListView");
            var popup = (PopupWindowShowAction)Action(Main, "PiliangShezhi_popupWindowShowAction");
            var listed = new List<string>();
            Action<Form> amounts = f =>
            {
                Ui.Ctl<SpinEdit>(f, "spin_GangweiGongzi").Value = 4000;
                Ui.Ctl<SpinEdit>(f, "spin_JishuiGongzi").Value = 3000;
                Ui.Ctl<CheckEdit>(f, "check_Ticheng").Checked = true;
                Ui.Ctl<SimpleButton>(f, "btn_OK").PerformClick();
            };
            // Answers go in order: Pick records the list and selects 甲 and 乙, then amounts fills
            // the second form. The summary message box is accepted automatically, so texts[1] is
            // the amounts form's title and texts[2] the summary.
            List<string> texts = Ui.Answering(popup.DoExecute, Ui.Pick(listed, "甲", "乙"), amounts);
            Assert.Equal("请设置账套信息", texts[1]);
            Assert.Contains("总数：2，成功：2，已存在：0", texts[2]);
            Assert.Equal(3, listed.Count);
            var made = App.CreateObjectSpace().GetObjects<GongziZhangtao>();
            // Ordinal order follows code points, so 乙 (U+4E59) sorts before 甲 (U+7532).
            Assert.Equal(new[] { "乙", "甲" }, made.Select(t => t.Yuangong.Name).OrderBy(n => n, StringComparer.Ordinal));
            // JijianBiaozhi comes out false although no control sets it, while the ticked check
            // box gives TichengBiaozhi true.
            Assert.All(made, t => Assert.Equal(new object[] { 4000m, 3000m, true, false }, new object[] { t.GangweiGongzi, t.JishuiGongzi, t.TichengBiaozhi, t.JijianBiaozhi }));

            listed.Clear();
            // The second run only reads the list and closes it, creating nothing; 丙 is the one
            // employee still without a template.
            Ui.Answering(popup.DoExecute, f => { listed.AddRange(Ui.Names(Ui.ViewOf(f))); f.Close(); });
            Assert.Equal(new[] { "丙" }, listed);
        }

        // Job 46: 计算工资 gives every working employee with a template one month's pay: template amounts, insurance of an
        // enrolment whose status counts, that month's commission and piece work, income tax, and attendance amounts
        // (hourly rate from the regular hours; lateness fine band, overtime, leave and absence).
        [Fact]
        public void Salaries_AreCalculatedForTheMonth()
        {
            var month = new DateTime(2026, 3, 1);
            Data(os =>
            {
                var zhang = Employee(os, "张三");
                Template(os, zhang, 4000, 3000);
                // Left ten days before the month, so this template must produce no pay.
                Template(os, Employee(os, "已离职", y => y.LizhiRiqi = month.AddDays(-10)), 4000, 3000);
                Employee(os, "无账套");
                var li = Employee(os, "李四");
                // Template with piece work switched off. 李四's enrolment below uses a status with
                // JisuanGongzi unset, so he must get no insurance payment.
                Template(os, li, 2000, 0).JijianBiaozhi = false;
                var plan = os.CreateObject<BaoxianZhangtao>();
                var item = os.CreateObject<BaoxianZhangtaoXiangmu>(); item.GerenZhifu = 250; plan.ZhangtaoXiangmuMX.Add(item);
                var counts = os.CreateObject<CanbaoZhuangtai>(); counts.JisuanGongzi = true;
                var stopped = os.CreateObject<CanbaoZhuangtai>();
                var c = os.CreateObject<CanbaoYuangong>(); c.Yuangong = zhang; c.BaoxianZhangtao = plan; c.CanbaoZhuangtai = counts;
                var c2 = os.CreateObject<CanbaoYuangong>(); c2.Yuangong = li; c2.BaoxianZhangtao = plan; c2.CanbaoZhuangtai = stopped;
                // One record on 5 March and one on 28 February, of which only the March one
                // counts: commission 10000 x 5% = 500 and piece work 2 x 100 = 200.
                foreach (var d in new[] { month.AddDays(4), month.AddDays(-1) })
                {
                    var t = os.CreateObject<TichengShuju>(); t.Yuangong = zhang; t.Yeji = 10000; t.TichengDian = 5; t.TichengRiqi = d;
                    var j = os.CreateObject<JijianShuju>(); j.Yuangong = zhang; j.Danjia = 2; j.Shuliang = 100; j.JijianRiqi = d;
                }
                // Two tax bands, each a Qishi to Jiezhi range with a percentage and an Amount; the
                // expected income tax is checked against these.
                Rate(os, 0, 1500, 3, 0); Rate(os, 1500, 4500, 10, 105);
                // The settings object is looked up, not created, so the store is expected to hold
                // one already. Absence weighs double, and the first 10 minutes of lateness are
                // free.
                var set = os.FindObject<KaoqinShezhi>(null); set.KuanggongChufaXishu = 2; set.MianChuChidaoFenzhong = 10;
                // Day 0's 30 minutes late exceed the 10 free minutes and fall in the 0-60 band,
                // giving ChidaoKoukuan 50.
                var band = os.CreateObject<KaoqinChidaoChufa>(); band.QujianKaishi = 0; band.QujianJieshu = 60; band.FakuanJine = 50; set.KaoqinChidaoChufaMX.Add(band);
                // Twenty 9:00-17:00 days make 160 regular hours, so the hourly rate is 4000 / 160
                // = 25. That gives leave 8 x 25 x 1 = 200, absence 4 x 25 x 2 = 200 and overtime
                // 10 x 25 x 1.5 = 375.
                for (int d = 0; d < 20; d++)
                {
                    var day = os.CreateObject<KaoqinJieguo>(); day.Yuangong = zhang; day.GongzuoRi = month.AddDays(d);
                    var it = os.CreateObject<KaoqinJieguoItem>(); it.ShangbanShijian = new TimeSpan(9, 0, 0); it.XiabanShijian = new TimeSpan(17, 0, 0);
                    if (d == 0) it.ChidaoFenzhong = 30;
                    if (d == 1) { it.QingjiaXiaoshi = 8; it.QingjiaGongshibi = 1; }
                    if (d == 2) it.KuanggongXiaoshi = 4;
                    day.KaoqinJieguoItemMx.Add(it);
                    if (d != 3) continue;
                    var ot = os.CreateObject<KaoqinJieguoItem>(); ot.IsJiaban = true; ot.JiabanXiaoshi = 10; ot.JiabanGongshibi = 1.5m;
                    day.KaoqinJieguoItemMx.Add(ot);
                }
                // An April day with lateness and absence, outside the March run; the
                // following-month run below uses it.
                var april = os.CreateObject<KaoqinJieguo>(); april.Yuangong = zhang; april.GongzuoRi = month.AddMonths(1);
                var ai = os.CreateObject<KaoqinJieguoItem>(); ai.ShangbanShijian = new TimeSpan(9, 0, 0); ai.XiabanShijian = new TimeSpan(17, 0, 0); ai.ChidaoFenzhong = 30; ai.KuanggongXiaoshi = 4;
                april.KaoqinJieguoItemMx.Add(ai);
            });
            ShowNavigationItem("Gongzi_ListView");
            // The dialog gets 15 March, yet the pay date expected is the 1st of the month.
            Action<Form> payMonth = f => { Ui.Ctl<DateEdit>(f, "date_GongziYuefen").DateTime = month.AddDays(14); Ui.Ctl<SimpleButton>(f, "btn_OK").PerformClick(); };
            Assert.Equal(new[] { "计算工资", "本次工资计算完毕" }, Ui.Answering(() => Run(Main, "JisuanGongzi_SimpleAction"), payMonth));

            Gongzi z = PayOf("张三");
            Assert.Equal(new object[] { month, 4000m, 500m, 200m, 195m, 50m, 375m, 200m, 200m },
                new object[] { z.FafangRiqi, z.GangweiGongzi, z.YejiTicheng, z.JijianGongzi, z.Suodeshui, z.ChidaoKoukuan, z.JiabanJiangjin, z.QingjiaKoukuan, z.KuangongKoukuan });
            // Only 张三's enrolment, whose status has JisuanGongzi set, makes a payment: 250 for
            // March.
            var paid = App.CreateObjectSpace().GetObjects<BaoxianZhifu>().Single();
            Assert.Equal(new object[] { "张三", 250m, month }, new object[] { paid.Yuangong.Name, paid.GerenJine, paid.ZhifuYuefen });
            Gongzi l = PayOf("李四");
            Assert.Equal(new object[] { 2000m, 0m, 0m, 0m, 0m }, new object[] { l.GangweiGongzi, l.JijianGongzi, l.YejiTicheng, l.Suodeshui, l.ChidaoKoukuan });
            Assert.Null(PayOf("已离职"));
            Assert.Null(PayOf("无账套"));
            // The open list shows exactly the two pay records, for 张三 and 李四.
            Assert.Equal(2, ((ListView)Main.View).CollectionSource.List.Count);

            // Run again for the same month: nobody gets a second pay record or insurance payment.
            Assert.Equal(new[] { "计算工资", "本次工资计算完毕" }, Ui.Answering(() => Run(Main, "JisuanGongzi_SimpleAction"), payMonth));
            Assert.Equal(2, ((ListView)Main.View).CollectionSource.List.Count);
            Assert.Single(App.CreateObjectSpace().GetObjects<BaoxianZhifu>());

            // Without attendance settings the next month has neither lateness fine nor absence deduction.
            Data(os => os.Delete(os.FindObject<KaoqinShezhi>(null)));
            Action<Form> nextMonth = f => { Ui.Ctl<DateEdit>(f, "date_GongziYuefen").DateTime = month.AddMonths(1); Ui.Ctl<SimpleButton>(f, "btn_OK").PerformClick(); };
            Assert.Equal(new[] { "计算工资", "本次工资计算完毕" }, Ui.Answering(() => Run(Main, "JisuanGongzi_SimpleAction"), nextMonth));
            // April pay for 张三. His April day has 30 minutes late and 4 hours absent, yet both
            // deductions must be 0 without settings.
            Gongzi a = App.CreateObjectSpace().FindObject<Gongzi>(CriteriaOperator.Parse("Yuangong.Name = '张三' AND FafangRiqi = ?", month.AddMonths(1)));
            Assert.Equal(new object[] { 4000m, 0m, 0m }, new object[] { a.GangweiGongzi, a.ChidaoKoukuan, a.KuangongKoukuan });
        }
        static ShuiLv Rate(ObjectSpace os, decimal from, decimal to, decimal percent, decimal amount)
        {
            var r = os.CreateObject<ShuiLv>(); r.Qishi = from; r.Jiezhi = to; r.Baifenbi = percent; r.Amount = amount; return r;
        }
    }
}
