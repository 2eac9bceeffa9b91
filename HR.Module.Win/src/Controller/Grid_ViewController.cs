/*
 * Turns off automatic column widths for wide list grids, so that ten or more columns keep their
 * own widths instead of being squeezed into the view.
 */
using System;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using DevExpress.Persistent;

namespace HR.Module.Win.Controller
{
    public partial class Grid_ViewController : ViewController
    {
        public Grid_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        /// <summary>
        /// Each activation subscribes View_ControlsCreated, because the grid control exists only
        /// after the view creates its controls.
        /// </summary>
        private void Grid_ViewController_Activated(object sender, EventArgs e)
        {
            View.ControlsCreated += new EventHandler(View_ControlsCreated);
        }

        protected override void OnDeactivated()
        {
            View.ControlsCreated -= new EventHandler(View_ControlsCreated);
            base.OnDeactivated();
        }

        DevExpress.XtraGrid.Views.Grid.GridView gridView;

        private void View_ControlsCreated(object sender, EventArgs e)
        {
            ListView listView = View as ListView;
            if (listView != null)
            {

                if (listView.Editor.Control is GridControl)
                {
                    gridView = ((GridControl)listView.Editor.Control).FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                    // The count uses the focused GridView's columns; views with nine or fewer
                    // columns keep auto width.
                    if (gridView.Columns.Count >= 10)
                    {
                        gridView.OptionsView.ColumnAutoWidth = false;
                    }
                }
            }
        }
    }
}
