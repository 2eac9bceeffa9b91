// Stand-in for DevExpress XtraScheduler's DateNavigator (namespaces DevExpress.XtraScheduler, .Native): a MonthCalendar whose selection is any set of days, shown in bold.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler.Native
{
    public interface IDateNavigatorControllerOwner
    {
        DayIntervalCollection GetSelection();
        void SetSelection(DayIntervalCollection selection);
    }
}

namespace DevExpress.XtraScheduler
{
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end < start ? start : end; }
        public DateTime Start { get; }
        public DateTime End { get; }
        public TimeSpan Duration { get { return End - Start; } }
    }

    public class DayIntervalCollection : Collection<TimeInterval>
    {
        public DateTime Start { get { return Count == 0 ? DateTime.MinValue : this.Min(i => i.Start); } }
        public DateTime End { get { return Count == 0 ? DateTime.MinValue : this.Max(i => i.End); } }
    }

    public class DateNavigator : MonthCalendar, ISupportInitialize, IDateNavigatorControllerOwner
    {
        bool syncing;
        public DateNavigator()
        {
            MaxSelectionCount = 366;
            Selection = new DatesCollection { Owner = ShowSelection };
            AppearanceCalendar.Changed += delegate { if (AppearanceCalendar.Options.UseFont) Font = AppearanceCalendar.Font; };
            AppearanceHeader.Changed += delegate { if (AppearanceHeader.Options.UseForeColor) TitleForeColor = AppearanceHeader.ForeColor; };
            DateSelected += OnDateSelected;
        }
        public DatesCollection Selection { get; }
        public AppearanceObject AppearanceCalendar { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceWeekNumber is never read in this stub, so its settings have no effect;
        /// DevExpress applies it to the week numbers.
        /// </summary>
        public AppearanceObject AppearanceWeekNumber { get; } = new AppearanceObject();
        public bool ShowTodayButton { get { return ShowToday; } set { ShowToday = value; } }
        public DateTime DateTime
        {
            get { return Selection.Count > 0 ? Selection[0] : SelectionStart; }
            set
            {
                SetDate(value.Date);
                syncing = true;
                Selection.Clear();
                syncing = false;
                Selection.Add(value.Date);
            }
        }
        /// <summary>
        /// BeginInit and EndInit do nothing here, unlike DevExpress, where changes made between
        /// them are held until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        DayIntervalCollection IDateNavigatorControllerOwner.GetSelection()
        {
            DayIntervalCollection result = new DayIntervalCollection();
            DateTime[] days = Selection.Cast<DateTime>().OrderBy(d => d).ToArray();
            for (int i = 0; i < days.Length; )
            {
                int j = i;
                while (j + 1 < days.Length && days[j + 1] == days[j].AddDays(1)) j++;
                result.Add(new TimeInterval(days[i], days[j].AddDays(1)));
                i = j + 1;
            }
            return result;
        }

        void IDateNavigatorControllerOwner.SetSelection(DayIntervalCollection selection)
        {
            syncing = true;
            Selection.Clear();
            foreach (TimeInterval interval in selection)
                for (DateTime d = interval.Start.Date; d < interval.End || d == interval.Start.Date; d = d.AddDays(1)) Selection.Add(d);
            syncing = false;
            ShowSelection();
        }

        void OnDateSelected(object sender, DateRangeEventArgs e)
        {
            syncing = true;
            if ((ModifierKeys & Keys.Control) != 0 && e.Start.Date == e.End.Date)
            {
                if (Selection.Contains(e.Start)) Selection.Remove(e.Start); else Selection.Add(e.Start);
            }
            else
            {
                Selection.Clear();
                for (DateTime d = e.Start.Date; d <= e.End.Date; d = d.AddDays(1)) Selection.Add(d);
            }
            syncing = false;
            ShowSelection();
        }

        void ShowSelection()
        {
            if (syncing) return;
            BoldedDates = Selection.Cast<DateTime>().ToArray();
            DateTime[] days = Selection.Cast<DateTime>().OrderBy(d => d).ToArray();
            if (days.Length > 0)
            {
                bool contiguous = (days[days.Length - 1] - days[0]).Days == days.Length - 1;
                SelectionRange = new SelectionRange(days[0], contiguous ? days[days.Length - 1] : days[0]);
            }
            UpdateBoldedDates();
        }

        public override void Refresh()
        {
            ShowSelection();
            base.Refresh();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            Size month = SingleMonthSize;
            if (month.Width > 0 && month.Height > 0 && (specified & BoundsSpecified.Size) != 0)
                CalendarDimensions = new Size(Math.Max(1, Math.Min(4, width / month.Width)), Math.Max(1, Math.Min(3, height / month.Height)));
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}
