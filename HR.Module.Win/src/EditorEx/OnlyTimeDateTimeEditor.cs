/*
 * Edits DateTime properties as a time of day only. It keeps the base date editor setup, then
 * switches to an HH:mm mask with Vista-style time editing. It also hides the first button and
 * never opens the calendar drop-down, so the date part cannot be changed here.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors.Repository;
using DevExpress.ExpressApp.Win.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Win.Editors;

namespace HR.Module.Win.EditorEx {
    /// <summary>
    /// The false argument means this is not the default DateTime editor; it applies only where the
    /// model selects it.
    /// </summary>
    [PropertyEditorAttribute(typeof(DateTime), false)]
    public class OnlyTimeDateTimeEditor : DatePropertyEditor {
        public OnlyTimeDateTimeEditor(Type objectType, DictionaryNode info)
            : base(objectType, info) {
        }
        protected override void SetupRepositoryItem(RepositoryItem item) {
            base.SetupRepositoryItem(item);
            ((RepositoryItemDateTimeEdit)item).VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            ((RepositoryItemDateTimeEdit)item).Mask.EditMask = @"HH:mm";
            ((RepositoryItemDateTimeEdit)item).Buttons[0].Visible = false;
            ((RepositoryItemDateEdit)item).ShowDropDown = ShowDropDown.Never;
        }
    }
}
