/*
 * Property editor for string properties that shows a drop-down with an empty entry followed by
 * every name in HR.Module.Device.Common.Kaoqinzhong_SupportDevices. Typing is disabled, so the
 * user can only pick one of those entries.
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
    /// The false argument means this is not the default string editor, so it applies only where the
    /// model assigns it to a property.
    /// </summary>
    [PropertyEditor(typeof(string), false)]
    public class Kaoqinzhong_ShebeiXignhaoComboBoxPropertyEditor : StringPropertyEditor {
        public Kaoqinzhong_ShebeiXignhaoComboBoxPropertyEditor(Type objectType, DictionaryNode info)
            : base(objectType, info) {
        }

        protected override object CreateControlCore() {
            return new ComboBoxEdit();
        }
        protected override RepositoryItem CreateRepositoryItem() {
            return new RepositoryItemComboBox();
        }
        protected override void SetupRepositoryItem(RepositoryItem item) {
            // populate combobox items
            ((RepositoryItemComboBox)item).Items.Add("");
            string[] supportDevices=HR.Module.Device.Common.Kaoqinzhong_SupportDevices;
            // A null or empty list leaves only the blank item in the drop-down.
            if (supportDevices != null && supportDevices.Length > 0) {
                for (int i = 0; i <= supportDevices.Length - 1; i++) {
                    ((RepositoryItemComboBox)item).Items.Add(supportDevices[i]);
                }
            }
            ((RepositoryItemComboBox)item).TextEditStyle = TextEditStyles.DisableTextEditor;
        }
    }
}
