/*
 * Edits a string property as an IPv4 address: the default text editor gets a regular-expression
 * mask that accepts only four dot-separated numbers from 0 to 255.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace HR.Module.Win.EditorEx {
    [PropertyEditor(typeof(string), false)]
    public class IPPropertyEditor : StringPropertyEditor {
        public IPPropertyEditor(Type objectType, DictionaryNode info)
            : base(objectType, info) {
        }
        protected override void SetupRepositoryItem(RepositoryItem item) {
            base.SetupRepositoryItem(item);
            ((RepositoryItemTextEdit)item).Mask.MaskType = MaskType.RegEx;
            ((RepositoryItemTextEdit)item).Mask.EditMask = @"((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)";
        }
    }
}
