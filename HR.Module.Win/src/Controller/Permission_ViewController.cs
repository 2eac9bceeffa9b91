/*
 * Hides placeholder rows in the PersistentPermission list grid. Once the list view's controls
 * exist, the controller hooks the focused GridView's CustomRowFilter event. The grid then asks the
 * handler about each data-source row while filtering, so rows whose text form contains
 * System.Object never show.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;


namespace HR.Module.Win.Controller
{
    public class Permission_ViewController : ViewController
    {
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// TargetObjectType, set in InitializeComponent, limits this controller to
        /// PersistentPermission views.
        /// </summary>
        public Permission_ViewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TargetObjectType = typeof(DevExpress.Persistent.BaseImpl.PersistentPermission);
        }
        #endregion



        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Only list views have a grid, so detail views are left as they are.
            if (View is ListView)
            {
                ListView lv = (View as ListView);
                GridControl grid = lv.Editor.Control as GridControl;
                GridView gridView = grid.FocusedView as GridView;
                gridView.CustomRowFilter +=new RowFilterEventHandler(gridView_CustomRowFilter);
            }

        }

        void gridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // ListSourceRow is an index into the data source, not a row handle, so the row is taken
            // from the data source. Appending an empty string turns a null row into empty text, so
            // such a row stays visible instead of throwing.
            if ((((System.Collections.IList)(sender as GridView).GridControl.DataSource)[e.ListSourceRow] + "").Contains("System.Object"))
            {
                e.Visible = false;
                // Handled tells the grid to use this Visible value rather than its own filter
                // result; rows that don't match fall through to normal filtering.
                e.Handled = true;
            }


        }
    }
}
