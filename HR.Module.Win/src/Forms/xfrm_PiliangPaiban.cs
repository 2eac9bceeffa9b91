/*
 * Assigns a chosen shift to a set of employees across the days selected on a calendar, or deletes
 * their rosters for those days. OnLoad opens an object space and fills two in-memory tables: one
 * backs the department tree and the other the employee grid. Focusing a tree node reloads the
 * employee table for that department. Three apply buttons reshape dateNav's selection: they set it
 * to the date range, drop unchecked weekdays, and drop alternate weeks. DoPaiban then reads only
 * that selection. The caller must set xafApplication before the form loads, and DefaultObjectSpace
 * and DefaultViewController before anything is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using HR.Module.Info;
using System.Data;
using HR.Module.Renshi;
using HR.Module.Kaoqin;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Views.Grid;

namespace HR.Module.Win.Forms
{
    /// <summary>
    /// Each run of this form is set by two independent switches. chk_PaibanBumen chooses where
    /// employees come from: the first selected tree department, or the grid's selected rows.
    /// chk_IgnoreHoliday chooses whether the selected days are written or cleared.
    /// </summary>
    public class xfrm_PiliangPaiban : XtraForm
    {
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private SimpleButton btn_DoPaiban;
        private SimpleButton btn_Cancel;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private GridView gridView1;
        private DataSet dataSet1;
        /// <summary>
        /// Grid source with columns NO, Name, Oid, Gender and Bumen. Oid is a non-null Guid primary
        /// key, and FillYuangongTable empties and refills the table on every call.
        /// </summary>
        private DataTable tbl_Yuangong;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private TreeListColumn treeColName;
        /// <summary>
        /// Tree source with columns Name, Parent, Oid, Company, ParentName and Y. Parent and Oid
        /// are Guids, and Oid is the non-null primary key, so a second row with the same Oid throws
        /// when added.
        /// </summary>
        private DataTable tbl_Bumen;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private GridColumn colNO;
        private GridColumn colName;
        private GridColumn colOid;
        private GridColumn colGender;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private TreeListColumn treeColCompany;
        private TreeListColumn treeColParentName;
        private DataColumn dataColumn9;
        private DataColumn dataColumn11;
        private DataColumn dataColumn10;
        private TreeListColumn treeColY;
        private GridColumn colBumen;
        /// <summary>
        /// Backing field for xafApplication; OnLoad and DoPaiban both call CreateObjectSpace on it,
        /// so it must be assigned before the form is shown.
        /// </summary>
        private XafApplication application;
        /// <summary>
        /// Set in OnLoad for filling the tables and lookups, then replaced by a fresh object space
        /// at the start of every DoPaiban run, which is where all writes happen.
        /// </summary>
        public ObjectSpace os = null;
        /// <summary>
        /// When checked, DoPaiban takes every employee of the first selected tree node and ignores
        /// the grid's selection entirely.
        /// </summary>
        public CheckEdit chk_PaibanBumen;
        /// <summary>
        /// Together with date_EndDate, this edit only matters when btn_DoAlterBeginEndDate is
        /// clicked. Changing either edit alone leaves the calendar selection untouched.
        /// </summary>
        public DateEdit date_BeginDate;
        public DateEdit date_EndDate;
        public DevExpress.XtraGrid.GridControl grid;
        public DevExpress.XtraTreeList.TreeList treeList1;
        /// <summary>
        /// The seven weekday boxes act only through btn_DoAlterWeekDay. Ticking or clearing one
        /// does nothing to dateNav until that button is clicked, and unchecked boxes mark the days
        /// to strip.
        /// </summary>
        private CheckEdit chk_Mon;
        private LabelControl labelControl5;
        private CheckEdit chk_Tue;
        private CheckEdit chk_Wed;
        private CheckEdit chk_Thu;
        private CheckEdit chk_Fri;
        private CheckEdit chk_Sat;
        private CheckEdit chk_Sun;
        private LabelControl labelControl6;
        /// <summary>
        /// DoPaiban never reads this box. It only enables the start-weekday picker and its apply
        /// button, so alternating weeks reach a run only through the calendar selection.
        /// </summary>
        public CheckEdit chk_AlternatingWeek;
        private LabelControl labelControl7;
        /// <summary>
        /// ValueMember is the Banci Oid. DoPaiban turns EditValue into a string and queries Banci
        /// by it again for every employee and day.
        /// </summary>
        private LookUpEdit lookUp_Banci;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private LabelControl labelControl8;
        /// <summary>
        /// EditValue holds an integer Id that btn_DoAlterAlternatingWeek converts to DayOfWeek.
        /// </summary>
        private LookUpEdit lookUp_BeginWeekDay;
        /// <summary>
        /// When checked, DoPaiban deletes the Paiban of each selected day instead of writing one,
        /// and btn_DoPaiban_Click no longer requires a shift.
        /// </summary>
        private CheckEdit chk_IgnoreHoliday;
        /// <summary>
        /// Refreshed after each commit so the calling view shows rosters written through this
        /// form's separate object space.
        /// </summary>
        public DevExpress.ExpressApp.ViewController DefaultViewController = null;
        /// <summary>
        /// Only read after CommitChanges, to reload the caller's objects so they see the rosters
        /// this form wrote. It is never committed itself.
        /// </summary>
        public DevExpress.ExpressApp.ObjectSpace DefaultObjectSpace = null;
        private DevExpress.XtraEditors.SimpleButton btn_DoAlterBeginEndDate;
        private DevExpress.XtraEditors.SimpleButton btn_DoAlterWeekDay;
        private DevExpress.XtraEditors.SimpleButton btn_DoAlterAlternatingWeek;
        private GroupControl groupControl1;
        /// <summary>
        /// Its Selection holds single days and is the list DoPaiban iterates. Days picked by
        /// dragging or Ctrl+click count exactly like those set by the apply buttons.
        /// </summary>
        private DevExpress.XtraScheduler.DateNavigator dateNav;
        private GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Owns dxErrorProvider1, which is created with this container and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls. Nothing is queried until OnLoad, which is the first place
        /// xafApplication is needed.
        /// </summary>
        public xfrm_PiliangPaiban()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A plain accessor with no check. A null value shows up as a NullReferenceException when
        /// OnLoad calls CreateObjectSpace.
        /// </summary>
        public DevExpress.ExpressApp.XafApplication xafApplication
        {
            get
            {
                return application;
            }
            set
            {
                application = value;
            }
        }
        /// <summary>
        /// Rebuilds tbl_Yuangong for one department from DataHelper.GetYuangongByBumen; the values
        /// follow the table's column order NO, Name, Oid, Gender, Bumen.
        /// </summary>
        private void FillYuangongTable(Guid bumenId)
        {
            // DataHelper wraps whatever os currently is. After DoPaiban replaces os, the next
            // tree-driven refill queries that newer object space.
            DataHelper dh = new DataHelper(os);
            IList<Yuangong> list_yuangong = dh.GetYuangongByBumen(bumenId);
            // Clearing before the null check means an empty or null result leaves the grid empty
            // instead of still showing the previous department.
            tbl_Yuangong.Clear();
            if (list_yuangong != null && list_yuangong.Count > 0)
            {
                foreach (Yuangong value in list_yuangong)
                {
                    // Oid is the table's primary key with a unique constraint, so the same
                    // employee listed twice would make Rows.Add throw; Gender 0 maps to one label
                    // and every other value to the other.
                    tbl_Yuangong.Rows.Add(new object[] { value.NO, value.Name, value.Oid, value.Gender == 0 ? "男" : "女", value.Bumen == null ? "" : value.Bumen.Name });
                }
                // Marks the fresh rows as unchanged. Nothing in this form writes the table back,
                // so it serves purely as a display cache.
                tbl_Yuangong.AcceptChanges();
            }
        }
        /// <summary>
        /// Builds the tree source: KeyFieldName is Oid and ParentFieldName is Parent, so each row
        /// hangs under the row whose Oid equals its Parent.
        /// </summary>
        private void FillBumenTable()
        {
            // A null criteria loads all departments. If none exist, not even the root row is added
            // and the tree stays empty.
            IList<Bumen> list = os.GetObjects<Bumen>(null);
            if (list != null && list.Count > 0)
            {
                // Synthetic root row keyed by DataHelper.TotalBumenID with Parent Guid.Empty and Y
                // 0; top-level departments point their Parent at TotalBumenID so they all nest
                // under it.
                tbl_Bumen.Rows.Add(new object[] { "所有部门", Guid.Empty, DataHelper.TotalBumenID, "", "",0 });
                foreach (Bumen b in list)
                {
                    // b.Y fills the Y column, which treeColY sorts ascending, so departments under
                    // the same parent appear in Y order. A missing company or parent name shows as
                    // an empty string.
                    tbl_Bumen.Rows.Add(new object[] { b.Name, b.Parent == null ? DataHelper.TotalBumenID : b.Parent.Oid, b.Oid, b.QiyeXinxi == null ? "" : b.QiyeXinxi.Name, b.Parent == null ? "" : b.Parent.Name,b.Y});
                }
                tbl_Bumen.AcceptChanges();
            }
        }
        /// <summary>
        /// The object space must be created first because the table fills and the Banci lookup all
        /// query it; the date edits default to the current month's first and last day.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so xfrm_PiliangPaiban_Load runs here, before the
            // object space exists.
            base.OnLoad(e);
            os = xafApplication.CreateObjectSpace();
            date_BeginDate.DateTime = Utils.GetFirstDateOfMonth(DateTime.Now);
            date_EndDate.DateTime = Utils.GetLastDateOfMonth(DateTime.Now);
            FillBumenTable();
            // Guid.Empty is the root row's Parent, not its Oid. The first grid fill therefore
            // comes from GetYuangongByBumen(Guid.Empty), not from the root node's TotalBumenID.
            FillYuangongTable(Guid.Empty);
            // When no Banci exists the lookup keeps no data source, so only cancel mode can pass
            // validation.
            IList<Banci> list_banci = os.GetObjects<Banci>();
            if (list_banci != null && list_banci.Count > 0)
            {
                // The list is bound directly, so the lookup's items belong to the load-time object
                // space. DoPaiban re-fetches the chosen shift by Oid in its own space.
                lookUp_Banci.Properties.DataSource = list_banci;
                lookUp_Banci.Properties.ValueMember = "Oid";
                lookUp_Banci.Properties.DisplayMember = "Mingcheng";
                lookUp_Banci.Properties.ShowHeader = false;
                lookUp_Banci.Properties.ShowFooter = false;
            }
            // GetOneWeekDays must supply items with Id and Name members, which the next two lines
            // bind as value and display.
            lookUp_BeginWeekDay.Properties.DataSource = Utils.GetOneWeekDays();
            lookUp_BeginWeekDay.Properties.ValueMember = "Id";
            lookUp_BeginWeekDay.Properties.DisplayMember = "Name";
            lookUp_BeginWeekDay.Properties.ShowHeader = false;
            lookUp_BeginWeekDay.Properties.ShowFooter = false;
            // The Id is later cast to DayOfWeek, where 1 is Monday and 0 is Sunday.
            lookUp_BeginWeekDay.EditValue = (int)DayOfWeek.Monday;
        }
    

        /// <summary>
        /// Runs on Load and moves the calendar to today's month.
        /// </summary>
        private void xfrm_PiliangPaiban_Load(object sender, EventArgs e)
        {
            this.Width = 788;
            // Replaces the fixed design-time date, so the calendar opens on the current month.
            dateNav.DateTime = DateTime.Now.Date;
        }

      

        /// <summary>
        /// The date edits are validated here even though DoPaiban reads days only from dateNav's
        /// selection; EditValue + "" turns a null pick into an empty string, and a missing shift is
        /// accepted only in cancel mode because deleting needs none.
        /// </summary>
        private void btn_DoPaiban_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a begin and end on the same day pass whatever
            // their times.
            if (date_EndDate.DateTime.Date < date_BeginDate.DateTime.Date)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("截止日期应大于或等于开始日期", "温馨提示");
                dxErrorProvider1.SetError(date_EndDate, "截止日期应大于或等于开始日期");
            }
            else if (string.IsNullOrEmpty(lookUp_Banci.EditValue + "") && !chk_IgnoreHoliday.Checked)
            {
                // Only an error icon marks this case; unlike the date check, no message box is
                // shown.
                dxErrorProvider1.SetError(lookUp_Banci, "请选择班次");
            }
            else
            {
                // Clears any icons left by an earlier failed click before the run starts.
                dxErrorProvider1.ClearErrors();
                DoPaiban();
            }
         
        }
        /// <summary>
        /// Builds the employee list, then for every employee and every selected day either updates
        /// or creates that day's Paiban or deletes it, and commits everything once at the end.
        /// </summary>
        private void DoPaiban()
        {
            // The wait cursor and the wait form stay in place until the user answers the final
            // prompt.
            Cursor.Current = Cursors.WaitCursor;
            frm_Tips wait = new frm_Tips("正在处理中...请稍等");
            wait.IsComplete = false;
            wait.Show();
            // Lets the wait form paint before the loop blocks the UI thread.
            Application.DoEvents();
            // Each run gets its own object space, so objects loaded earlier stay out of this
            // batch. Because os now points here, later tree refills also read through it.
            os = xafApplication.CreateObjectSpace();
            IList<Yuangong> list_yuangong = null;
            // Department mode needs a selected tree node. With none, list_yuangong stays null and
            // the run writes nothing.
            if (chk_PaibanBumen.Checked && treeList1.Selection != null && treeList1.Selection.Count > 0)
            {
                // Only Selection[0] is used even when several nodes are selected. Choosing the
                // root row passes DataHelper.TotalBumenID to GetYuangongByBumen.
                Guid g_bumen = (Guid)treeList1.Selection[0].GetValue("Oid");
                DataHelper dh = new DataHelper(os);
                list_yuangong = dh.GetYuangongByBumen(g_bumen);
            }
            // Grid mode reloads each selected row's Oid into the new object space; rows whose
            // object is no longer found are skipped.
            if (!chk_PaibanBumen.Checked)
            {
                // Views[0] is gridView1, the only view added to the grid, and it has MultiSelect
                // on.
                GridView gv = grid.Views[0] as GridView;
                if (gv.SelectedRowsCount > 0)
                {
                    list_yuangong = new List<Yuangong>();
                    for (int i = 0; i < gv.SelectedRowsCount; i++)
                    {
                        // Only the Oid is read from each selected row handle, so the grid's sort
                        // order by NO does not affect which employees are picked.
                        int index = gv.GetSelectedRows()[i];
                        object value = gv.GetRowCellValue(index, "Oid");
                        if (value != null)
                        {
                            Yuangong ygObj = os.GetObjectByKey<Yuangong>(value);
                            if (ygObj != null)
                            {
                                list_yuangong.Add(ygObj);
                            }
                        }
                    }
                }
            }
            // With no selected days or no employees nothing is written, but the completion prompt
            // below still appears.
            if (dateNav.Selection != null && dateNav.Selection.Count > 0 && list_yuangong != null && list_yuangong.Count > 0)
            {
                // Employees form the outer loop and days the inner one. With 3 employees and 5
                // selected days the body runs 15 times, each time with one Paiban query and, when
                // writing, one Banci query.
                foreach (Yuangong yuangong in list_yuangong)
                {
                    for (int i = 0; i <= dateNav.Selection.Count - 1; i++)
                    {
                        // Selection entries are cut to their date, so the query and the saved
                        // Gongzuori carry no time of day.
                        DateTime date_day = dateNav.Selection[i].Date;
                        // GetDate compares only the date part of Gongzuori, so an existing record
                        // with a time of day still matches the selected day.
                        Paiban pb = os.FindObject<Paiban>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Yuangong = ? AND GetDate(Gongzuori) = ?", yuangong, date_day.Date));

                        if (!chk_IgnoreHoliday.Checked)
                        {
                            if (pb == null)
                            {
                                // The new Paiban lives only in os until the single CommitChanges
                                // after both loops.
                                pb = os.CreateObject<Paiban>();
                            }
                            else
                            {
                                // Reuses the existing record and deletes only its PaibanBanduanMX
                                // details before the shift is reassigned.
                                os.Delete(pb.PaibanBanduanMX);
                            }
                            // These fields are set on new and reused records alike, so a reused
                            // record keeps its identity but gets this employee, day and shift.
                            pb.Yuangong = yuangong;
                            pb.Gongzuori = date_day;
                            // The shift is looked up by Oid from the lookup's value as a string.
                            pb.Banci = os.FindObject<Banci>(CriteriaOperator.Parse("Oid = ?", lookUp_Banci.EditValue + ""));
                            pb.Save();
                        }
                        else  //排班但取消排班
                        {
                            if (pb != null)
                            {
                                // Cancel mode removes the whole record; days that have no record
                                // are left alone.
                                os.Delete(pb);
                            }
                        }
                    }
                }
                // One commit for the whole batch, then the caller's object space and view are
                // refreshed so they read the changes made through this separate space.
                os.CommitChanges();
                // Both caller references are used without a null check, and only when the
                // selection and employee list were both non-empty.
                DefaultObjectSpace.Refresh();
                DefaultViewController.View.Refresh();
            }
            // Yes keeps the dialog and its current selections open for another batch; No closes
            // it.
            DialogResult dr = XtraMessageBox.Show("已经排班完成，是否继续排班？", "温馨提示", MessageBoxButtons.YesNo);
            // IsComplete flips only after the prompt has been answered.
            wait.IsComplete = true;
            Cursor.Current = Cursors.Default;
            if (dr == DialogResult.No)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Every tree row, including the synthetic root, carries a Guid Oid, so the cast holds for
        /// any focused node.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            FillYuangongTable((Guid)e.Node.GetValue("Oid"));
        }

        private void chk_PaibanBumen_CheckedChanged(object sender, EventArgs e)
        {
            // In department mode the grid's selection is ignored, so it is disabled.
            grid.Enabled = !chk_PaibanBumen.Checked;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // btn_Cancel is also the form's CancelButton with DialogResult Cancel, so pressing
            // Escape closes the form as well.
            this.Close();
        }

        private void chk_AlternatingWeek_CheckedChanged(object sender, EventArgs e)
        {
            // The start weekday and its apply button only matter for alternating weeks.
            lookUp_BeginWeekDay.Enabled = chk_AlternatingWeek.Checked;
            btn_DoAlterAlternatingWeek.Enabled = chk_AlternatingWeek.Checked;
        }

        private void chk_IgnoreHoliday_CheckedChanged(object sender, EventArgs e)
        {
            // Cancel mode needs no shift, so the picker is disabled.
            lookUp_Banci.Enabled = !chk_IgnoreHoliday.Checked;
        }
        //应用日期范围
        private void btn_DoAlterBeginEndDate_Click(object sender, EventArgs e)
        {
            // Replaces the whole calendar selection with one interval.
            if (date_EndDate.DateTime.Date < date_BeginDate.DateTime.Date)
            {
                // On an invalid range the calendar selection is left exactly as it was.
                DevExpress.XtraEditors.XtraMessageBox.Show("截止日期应大于或等于开始日期", "温馨提示");
            }
            else
            {
             // The cast exposes SetSelection and GetSelection, which work with day intervals
             // rather than single dates.
             DevExpress.XtraScheduler.Native.IDateNavigatorControllerOwner dnco = dateNav;
             // The interval's end is exclusive, hence AddDays(1): begin 1st and end 31st give [1st
             // 00:00, next 1st 00:00), which covers all 31 days.
             dnco.SetSelection(new DayIntervalCollection { new TimeInterval(date_BeginDate.DateTime.Date, date_EndDate.DateTime.Date.AddDays(1)) });
            dateNav.Refresh();
            }
        }

        /// <summary>
        /// Collects the unchecked weekdays and removes every selected day that falls on one; with
        /// the defaults Monday to Friday checked, Saturdays and Sundays are dropped.
        /// </summary>
        private void btn_DoAlterWeekDay_Click(object sender, EventArgs e)
        {
            // Holds the weekdays to strip. With all seven boxes checked it stays empty and nothing
            // is removed; with none checked, every selected day goes.
            List<DayOfWeek> days=new List<DayOfWeek>();
            if (!chk_Mon.Checked)
            {
                days.Add(DayOfWeek.Monday);
            }
            if (!chk_Tue.Checked)
            {
                days.Add(DayOfWeek.Tuesday);
            }
            if (!chk_Wed.Checked)
            {
                days.Add(DayOfWeek.Wednesday);
            }
            if (!chk_Thu.Checked)
            {
                days.Add(DayOfWeek.Thursday);
            }
            if (!chk_Fri.Checked)
            {
                days.Add(DayOfWeek.Friday);
            }
            if (!chk_Sat.Checked)
            {
                days.Add(DayOfWeek.Saturday);
            }
            if (!chk_Sun.Checked)
            {
                days.Add(DayOfWeek.Sunday);
            }
            // Walks backwards so that removing an entry does not shift the indexes still to be
            // visited.
            for (int i = dateNav.Selection.Count - 1; i >= 0; i--)                
            {
                if (days.Contains(dateNav.Selection[i].DayOfWeek) )
                {
                    dateNav.Selection.Remove(dateNav.Selection[i].Date);
                }
            }
            dateNav.Refresh();
        }

        /// <summary>
        /// Removes alternate weeks from the selection, where a week starts on the weekday picked in
        /// lookUp_BeginWeekDay.
        /// </summary>
        private void btn_DoAlterAlternatingWeek_Click(object sender, EventArgs e)
        {
            // Whole weeks are queued at once, so this collection can hold days beyond the last
            // selected day.
            DevExpress.XtraEditors.Controls.DatesCollection dates=new DevExpress.XtraEditors.Controls.DatesCollection();
            bool add_date_flag = true;  //是否为标记添加的时间，当到达下一周的开始时间时被置为false
            DevExpress.XtraScheduler.Native.IDateNavigatorControllerOwner dnco = dateNav;
            // Only the selection's outer bounds are used. The walk covers every day between Start
            // and End, including days already deselected inside that span.
            DayIntervalCollection selection_dates = dnco.GetSelection();
            DateTime d = selection_dates.Start.Date;
            // Convert.ToInt32 turns a null EditValue into 0, which is Sunday as a DayOfWeek.
            DayOfWeek dow = (DayOfWeek)Convert.ToInt32(lookUp_BeginWeekDay.EditValue);
            // d advances before the test, so the selection's first day is never a week start.
            // Trace with Monday and a selection starting Wednesday: the first Monday reached
            // queues Mon to Sun, then d jumps seven days to the next Monday. The next step makes d
            // a Tuesday, so that week stays, and the Monday after it queues another week.
            while (d <= selection_dates.End.Date)
            {
                d = d.AddDays(1);
                if (d.DayOfWeek == dow)
                {
                    add_date_flag = false;
                }


                if (!add_date_flag && d.DayOfWeek == dow)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        // j from 0 to 6 queues d and the six days after it: one full week that
                        // begins on the chosen weekday.
                        dates.Add(d.AddDays(j));
                       
                    }
                    d = d.AddDays(7);
                    add_date_flag = true;
                }
            }
            // Every queued day is removed in one call, then the calendar is redrawn.
            dateNav.Selection.RemoveRange(dates);


            
      
            dateNav.Refresh();
        }
        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container, which holds dxErrorProvider1, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and then only the base class
            // cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
  

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.date_BeginDate = new DevExpress.XtraEditors.DateEdit();
            this.date_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.btn_DoPaiban = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chk_PaibanBumen = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.tbl_Yuangong = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.tbl_Bumen = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBumen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColCompany = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColParentName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chk_Mon = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chk_Tue = new DevExpress.XtraEditors.CheckEdit();
            this.chk_Wed = new DevExpress.XtraEditors.CheckEdit();
            this.chk_Thu = new DevExpress.XtraEditors.CheckEdit();
            this.chk_Fri = new DevExpress.XtraEditors.CheckEdit();
            this.chk_Sat = new DevExpress.XtraEditors.CheckEdit();
            this.chk_Sun = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.chk_AlternatingWeek = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lookUp_Banci = new DevExpress.XtraEditors.LookUpEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lookUp_BeginWeekDay = new DevExpress.XtraEditors.LookUpEdit();
            this.chk_IgnoreHoliday = new DevExpress.XtraEditors.CheckEdit();
            this.btn_DoAlterBeginEndDate = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DoAlterWeekDay = new DevExpress.XtraEditors.SimpleButton();
            this.btn_DoAlterAlternatingWeek = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dateNav = new DevExpress.XtraScheduler.DateNavigator();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.date_BeginDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_EndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_PaibanBumen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Yuangong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Bumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Mon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Tue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Wed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Thu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Fri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Sat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Sun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AlternatingWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp_Banci.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp_BeginWeekDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_IgnoreHoliday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "开始日期：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(287, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "截止日期：";
            // 
            // date_BeginDate
            // 
            this.date_BeginDate.EditValue = null;
            this.dxErrorProvider1.SetIconAlignment(this.date_BeginDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.date_BeginDate.Location = new System.Drawing.Point(83, 27);
            this.date_BeginDate.Name = "date_BeginDate";
            this.date_BeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_BeginDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_BeginDate.Size = new System.Drawing.Size(186, 21);
            this.date_BeginDate.TabIndex = 2;
            // 
            // date_EndDate
            // 
            this.date_EndDate.EditValue = null;
            this.dxErrorProvider1.SetIconAlignment(this.date_EndDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.date_EndDate.Location = new System.Drawing.Point(353, 27);
            this.date_EndDate.Name = "date_EndDate";
            this.date_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_EndDate.Size = new System.Drawing.Size(186, 21);
            this.date_EndDate.TabIndex = 4;
            // 
            // btn_DoPaiban
            // 
            this.btn_DoPaiban.Location = new System.Drawing.Point(16, 807);
            this.btn_DoPaiban.Name = "btn_DoPaiban";
            this.btn_DoPaiban.Size = new System.Drawing.Size(90, 32);
            this.btn_DoPaiban.TabIndex = 9;
            this.btn_DoPaiban.Text = "立即排班";
            this.btn_DoPaiban.Click += new System.EventHandler(this.btn_DoPaiban_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(133, 807);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 32);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "关闭窗口";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "选择部门：";
            // 
            // chk_PaibanBumen
            // 
            this.chk_PaibanBumen.Location = new System.Drawing.Point(14, 244);
            this.chk_PaibanBumen.Name = "chk_PaibanBumen";
            this.chk_PaibanBumen.Properties.Caption = "为已选部门所有员工排班(如选全部部门，将为全部员工排班)";
            this.chk_PaibanBumen.Size = new System.Drawing.Size(349, 19);
            this.chk_PaibanBumen.TabIndex = 7;
            this.chk_PaibanBumen.CheckedChanged += new System.EventHandler(this.chk_PaibanBumen_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(364, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(166, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "选择员工：(可以批量选择员工)";
            // 
            // grid
            // 
            this.grid.DataMember = "tbl_Yuangong";
            this.grid.DataSource = this.dataSet1;
            this.grid.Location = new System.Drawing.Point(366, 24);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(369, 237);
            this.grid.TabIndex = 8;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.tbl_Yuangong,
            this.tbl_Bumen});
            // 
            // tbl_Yuangong
            // 
            this.tbl_Yuangong.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn9,
            this.dataColumn11});
            this.tbl_Yuangong.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Oid"}, true)});
            this.tbl_Yuangong.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn3};
            this.tbl_Yuangong.TableName = "tbl_Yuangong";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "NO";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.ColumnName = "Oid";
            this.dataColumn3.DataType = typeof(System.Guid);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Gender";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Bumen";
            // 
            // tbl_Bumen
            // 
            this.tbl_Bumen.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn10});
            this.tbl_Bumen.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Oid"}, true)});
            this.tbl_Bumen.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn6};
            this.tbl_Bumen.TableName = "tbl_Bumen";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Name";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Parent";
            this.dataColumn5.DataType = typeof(System.Guid);
            // 
            // dataColumn6
            // 
            this.dataColumn6.AllowDBNull = false;
            this.dataColumn6.ColumnName = "Oid";
            this.dataColumn6.DataType = typeof(System.Guid);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "公司";
            this.dataColumn7.ColumnName = "Company";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "上级部门";
            this.dataColumn8.ColumnName = "ParentName";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Y";
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOid,
            this.colNO,
            this.colName,
            this.colGender,
            this.colBumen});
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNO, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colOid
            // 
            this.colOid.Caption = "主键";
            this.colOid.FieldName = "Oid";
            this.colOid.Name = "colOid";
            this.colOid.OptionsColumn.AllowEdit = false;
            // 
            // colNO
            // 
            this.colNO.Caption = "工号";
            this.colNO.FieldName = "NO";
            this.colNO.Name = "colNO";
            this.colNO.OptionsColumn.AllowEdit = false;
            this.colNO.Visible = true;
            this.colNO.VisibleIndex = 0;
            this.colNO.Width = 100;
            // 
            // colName
            // 
            this.colName.Caption = "姓名";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 130;
            // 
            // colGender
            // 
            this.colGender.Caption = "性别";
            this.colGender.FieldName = "Gender";
            this.colGender.Name = "colGender";
            this.colGender.OptionsColumn.AllowEdit = false;
            this.colGender.Visible = true;
            this.colGender.VisibleIndex = 2;
            this.colGender.Width = 50;
            // 
            // colBumen
            // 
            this.colBumen.Caption = "部门";
            this.colBumen.FieldName = "Bumen";
            this.colBumen.Name = "colBumen";
            this.colBumen.Visible = true;
            this.colBumen.VisibleIndex = 3;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColName,
            this.treeColCompany,
            this.treeColParentName,
            this.treeColY});
            this.treeList1.CustomizationFormBounds = new System.Drawing.Rectangle(816, 494, 216, 187);
            this.treeList1.DataMember = "tbl_Bumen";
            this.treeList1.DataSource = this.dataSet1;
            this.treeList1.KeyFieldName = "Oid";
            this.treeList1.Location = new System.Drawing.Point(16, 24);
            this.treeList1.Name = "treeList1";
            this.treeList1.ParentFieldName = "Parent";
            this.treeList1.Size = new System.Drawing.Size(330, 217);
            this.treeList1.TabIndex = 1;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeColName
            // 
            this.treeColName.Caption = "部门名称";
            this.treeColName.FieldName = "Name";
            this.treeColName.Name = "treeColName";
            this.treeColName.OptionsColumn.AllowEdit = false;
            this.treeColName.Visible = true;
            this.treeColName.VisibleIndex = 0;
            this.treeColName.Width = 120;
            // 
            // treeColCompany
            // 
            this.treeColCompany.Caption = "公司";
            this.treeColCompany.FieldName = "Company";
            this.treeColCompany.Name = "treeColCompany";
            this.treeColCompany.OptionsColumn.AllowEdit = false;
            this.treeColCompany.Visible = true;
            this.treeColCompany.VisibleIndex = 1;
            this.treeColCompany.Width = 50;
            // 
            // treeColParentName
            // 
            this.treeColParentName.Caption = "上级部门";
            this.treeColParentName.FieldName = "ParentName";
            this.treeColParentName.Name = "treeColParentName";
            this.treeColParentName.OptionsColumn.AllowEdit = false;
            this.treeColParentName.Visible = true;
            this.treeColParentName.VisibleIndex = 2;
            // 
            // treeColY
            // 
            this.treeColY.Caption = "顺序";
            this.treeColY.FieldName = "Y";
            this.treeColY.Name = "treeColY";
            this.treeColY.OptionsColumn.AllowEdit = false;
            this.treeColY.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeColY.Visible = true;
            this.treeColY.VisibleIndex = 3;
            this.treeColY.Width = 35;
            // 
            // chk_Mon
            // 
            this.chk_Mon.EditValue = true;
            this.chk_Mon.Location = new System.Drawing.Point(81, 56);
            this.chk_Mon.Name = "chk_Mon";
            this.chk_Mon.Properties.Caption = "星期一";
            this.chk_Mon.Size = new System.Drawing.Size(70, 19);
            this.chk_Mon.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 56);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "星期设置：";
            // 
            // chk_Tue
            // 
            this.chk_Tue.EditValue = true;
            this.chk_Tue.Location = new System.Drawing.Point(159, 56);
            this.chk_Tue.Name = "chk_Tue";
            this.chk_Tue.Properties.Caption = "星期二";
            this.chk_Tue.Size = new System.Drawing.Size(70, 19);
            this.chk_Tue.TabIndex = 11;
            // 
            // chk_Wed
            // 
            this.chk_Wed.EditValue = true;
            this.chk_Wed.Location = new System.Drawing.Point(237, 56);
            this.chk_Wed.Name = "chk_Wed";
            this.chk_Wed.Properties.Caption = "星期三";
            this.chk_Wed.Size = new System.Drawing.Size(70, 19);
            this.chk_Wed.TabIndex = 11;
            // 
            // chk_Thu
            // 
            this.chk_Thu.EditValue = true;
            this.chk_Thu.Location = new System.Drawing.Point(315, 56);
            this.chk_Thu.Name = "chk_Thu";
            this.chk_Thu.Properties.Caption = "星期四";
            this.chk_Thu.Size = new System.Drawing.Size(70, 19);
            this.chk_Thu.TabIndex = 11;
            // 
            // chk_Fri
            // 
            this.chk_Fri.EditValue = true;
            this.chk_Fri.Location = new System.Drawing.Point(393, 56);
            this.chk_Fri.Name = "chk_Fri";
            this.chk_Fri.Properties.Caption = "星期五";
            this.chk_Fri.Size = new System.Drawing.Size(70, 19);
            this.chk_Fri.TabIndex = 11;
            // 
            // chk_Sat
            // 
            this.chk_Sat.Location = new System.Drawing.Point(471, 56);
            this.chk_Sat.Name = "chk_Sat";
            this.chk_Sat.Properties.Caption = "星期六";
            this.chk_Sat.Size = new System.Drawing.Size(70, 19);
            this.chk_Sat.TabIndex = 11;
            // 
            // chk_Sun
            // 
            this.chk_Sun.Location = new System.Drawing.Point(549, 56);
            this.chk_Sun.Name = "chk_Sun";
            this.chk_Sun.Properties.Caption = "星期天";
            this.chk_Sun.Size = new System.Drawing.Size(70, 19);
            this.chk_Sun.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(17, 80);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = "间隔设置：";
            // 
            // chk_AlternatingWeek
            // 
            this.chk_AlternatingWeek.Location = new System.Drawing.Point(81, 79);
            this.chk_AlternatingWeek.Name = "chk_AlternatingWeek";
            this.chk_AlternatingWeek.Properties.Caption = "星期交替排班(每间隔一个星期进行排班)";
            this.chk_AlternatingWeek.Size = new System.Drawing.Size(266, 19);
            this.chk_AlternatingWeek.TabIndex = 7;
            this.chk_AlternatingWeek.CheckedChanged += new System.EventHandler(this.chk_AlternatingWeek_CheckedChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 269);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "班次选择：";
            // 
            // lookUp_Banci
            // 
            this.dxErrorProvider1.SetIconAlignment(this.lookUp_Banci, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.lookUp_Banci.Location = new System.Drawing.Point(84, 266);
            this.lookUp_Banci.Name = "lookUp_Banci";
            this.lookUp_Banci.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUp_Banci.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Mingcheng", "班次")});
            this.lookUp_Banci.Properties.NullText = "请选择班次";
            this.lookUp_Banci.Size = new System.Drawing.Size(186, 21);
            this.lookUp_Banci.TabIndex = 12;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(353, 81);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(60, 14);
            this.labelControl8.TabIndex = 3;
            this.labelControl8.Text = "星期开始：";
            // 
            // lookUp_BeginWeekDay
            // 
            this.lookUp_BeginWeekDay.Enabled = false;
            this.lookUp_BeginWeekDay.Location = new System.Drawing.Point(419, 78);
            this.lookUp_BeginWeekDay.Name = "lookUp_BeginWeekDay";
            this.lookUp_BeginWeekDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUp_BeginWeekDay.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "名称")});
            this.lookUp_BeginWeekDay.Properties.NullText = "";
            this.lookUp_BeginWeekDay.Size = new System.Drawing.Size(107, 21);
            this.lookUp_BeginWeekDay.TabIndex = 14;
            // 
            // chk_IgnoreHoliday
            // 
            this.chk_IgnoreHoliday.Location = new System.Drawing.Point(286, 267);
            this.chk_IgnoreHoliday.Name = "chk_IgnoreHoliday";
            this.chk_IgnoreHoliday.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.chk_IgnoreHoliday.Properties.Appearance.Options.UseForeColor = true;
            this.chk_IgnoreHoliday.Properties.Caption = "取消排班(用于对节假日等特殊情况批量取消排班)";
            this.chk_IgnoreHoliday.Size = new System.Drawing.Size(294, 19);
            this.chk_IgnoreHoliday.TabIndex = 15;
            this.chk_IgnoreHoliday.CheckedChanged += new System.EventHandler(this.chk_IgnoreHoliday_CheckedChanged);
            // 
            // btn_DoAlterBeginEndDate
            // 
            this.btn_DoAlterBeginEndDate.Location = new System.Drawing.Point(642, 22);
            this.btn_DoAlterBeginEndDate.Name = "btn_DoAlterBeginEndDate";
            this.btn_DoAlterBeginEndDate.Size = new System.Drawing.Size(58, 23);
            this.btn_DoAlterBeginEndDate.TabIndex = 16;
            this.btn_DoAlterBeginEndDate.Text = "应用";
            this.btn_DoAlterBeginEndDate.Click += new System.EventHandler(this.btn_DoAlterBeginEndDate_Click);
            // 
            // btn_DoAlterWeekDay
            // 
            this.btn_DoAlterWeekDay.Location = new System.Drawing.Point(642, 50);
            this.btn_DoAlterWeekDay.Name = "btn_DoAlterWeekDay";
            this.btn_DoAlterWeekDay.Size = new System.Drawing.Size(58, 23);
            this.btn_DoAlterWeekDay.TabIndex = 16;
            this.btn_DoAlterWeekDay.Text = "应用";
            this.btn_DoAlterWeekDay.Click += new System.EventHandler(this.btn_DoAlterWeekDay_Click);
            // 
            // btn_DoAlterAlternatingWeek
            // 
            this.btn_DoAlterAlternatingWeek.Enabled = false;
            this.btn_DoAlterAlternatingWeek.Location = new System.Drawing.Point(642, 79);
            this.btn_DoAlterAlternatingWeek.Name = "btn_DoAlterAlternatingWeek";
            this.btn_DoAlterAlternatingWeek.Size = new System.Drawing.Size(58, 23);
            this.btn_DoAlterAlternatingWeek.TabIndex = 16;
            this.btn_DoAlterAlternatingWeek.Text = "应用";
            this.btn_DoAlterAlternatingWeek.Click += new System.EventHandler(this.btn_DoAlterAlternatingWeek_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btn_DoAlterWeekDay);
            this.groupControl1.Controls.Add(this.btn_DoAlterAlternatingWeek);
            this.groupControl1.Controls.Add(this.btn_DoAlterBeginEndDate);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lookUp_BeginWeekDay);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.chk_Sun);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.chk_Sat);
            this.groupControl1.Controls.Add(this.date_BeginDate);
            this.groupControl1.Controls.Add(this.chk_Fri);
            this.groupControl1.Controls.Add(this.date_EndDate);
            this.groupControl1.Controls.Add(this.chk_Thu);
            this.groupControl1.Controls.Add(this.chk_AlternatingWeek);
            this.groupControl1.Controls.Add(this.chk_Wed);
            this.groupControl1.Controls.Add(this.chk_Mon);
            this.groupControl1.Controls.Add(this.chk_Tue);
            this.groupControl1.Location = new System.Drawing.Point(16, 293);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(719, 108);
            this.groupControl1.TabIndex = 17;
            this.groupControl1.Text = "高级设定";
            // 
            // dateNav
            // 
            this.dateNav.AppearanceCalendar.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateNav.AppearanceCalendar.Options.UseFont = true;
            this.dateNav.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(10)));
            this.dateNav.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dateNav.AppearanceHeader.Options.UseFont = true;
            this.dateNav.AppearanceHeader.Options.UseForeColor = true;
            this.dateNav.AppearanceWeekNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateNav.AppearanceWeekNumber.Options.UseFont = true;
            this.dateNav.DateTime = new System.DateTime(2013, 1, 7, 0, 0, 0, 0);
            this.dateNav.Location = new System.Drawing.Point(17, 27);
            this.dateNav.Name = "dateNav";
            this.dateNav.ShowTodayButton = false;
            this.dateNav.ShowWeekNumbers = false;
            this.dateNav.Size = new System.Drawing.Size(683, 343);
            this.dateNav.TabIndex = 18;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.dateNav);
            this.groupControl2.Location = new System.Drawing.Point(16, 407);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(717, 391);
            this.groupControl2.TabIndex = 19;
            this.groupControl2.Text = "排班日期选择结果";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Location = new System.Drawing.Point(17, 372);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(492, 14);
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "温馨提示：拖拽鼠标可以快速选择多个日期，按CTRL+鼠标左键点选，可以选中或取消某日期";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.groupControl2);
            this.panelControl1.Controls.Add(this.chk_IgnoreHoliday);
            this.panelControl1.Controls.Add(this.groupControl1);
            this.panelControl1.Controls.Add(this.lookUp_Banci);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.treeList1);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.grid);
            this.panelControl1.Controls.Add(this.btn_DoPaiban);
            this.panelControl1.Controls.Add(this.chk_PaibanBumen);
            this.panelControl1.Controls.Add(this.btn_Cancel);
            this.panelControl1.Location = new System.Drawing.Point(3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(749, 851);
            this.panelControl1.TabIndex = 21;
            // 
            // xfrm_PiliangPaiban
            // 
            this.AcceptButton = this.btn_DoPaiban;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(804, 714);
            this.Controls.Add(this.panelControl1);
            this.MinimumSize = new System.Drawing.Size(500, 0);
            this.Name = "xfrm_PiliangPaiban";
            this.Text = "批量排班";
            this.Load += new System.EventHandler(this.xfrm_PiliangPaiban_Load);
            ((System.ComponentModel.ISupportInitialize)(this.date_BeginDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_EndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_PaibanBumen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Yuangong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_Bumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Mon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Tue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Wed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Thu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Fri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Sat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Sun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AlternatingWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp_Banci.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUp_BeginWeekDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_IgnoreHoliday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
