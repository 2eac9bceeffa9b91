/*
 * Hides one entry from the New action on the role permissions list. After the base class rebuilds
 * the action's items in UpdateActionState, it removes every item whose Data text equals the
 * EditModelPermission type name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.SystemModule;

using DevExpress.Persistent.Base;
using HR.Module.Misc;
using HR.Module.Renshi;
using Draleren.Software.ServiceLayer;

namespace HR.Module.Win.Controller
{
    public class DeactivateEditModelController_ViewController : WinNewObjectViewController
    {
        private System.ComponentModel.IContainer components = null;

        public DeactivateEditModelController_ViewController()
        {
        }

        protected override void UpdateActionState()
        {
            base.UpdateActionState();
            ChoiceActionItemCollection items = NewObjectAction.Items;
            int count = items.Count;
            // Walks backwards so that removing an item does not move the ones still to be checked.
            // For example, with three items, removing index 2 leaves indexes 0 and 1 where they
            // were.
            for (int i = count - 1; i >= 0; i--)
            {
                if (items[i].Data.ToString() == "DevExpress.ExpressApp.Security.EditModelPermission")
                {
                    NewObjectAction.Items.Remove(items[i]);
                }
            }

        }


        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TargetViewId = "RoleBase_PersistentPermissions_ListView";
        }

        #endregion InitializeComponent




    }
}
