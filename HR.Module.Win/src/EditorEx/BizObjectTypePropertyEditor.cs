/*
 * Limits the type picker to types whose simple name matches one of the configured function object
 * names, compared case-insensitively.
 */
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using System.Reflection;
using HR.Module ;

namespace HR.Module.Win.EditorEx
{
    [PropertyEditor(typeof(Type), false)]
    public class BizObjectTypePropertyEditor : TypePropertyEditor
    {
        public BizObjectTypePropertyEditor(Type objectType, DictionaryNode info)
            : base(objectType, info)
        { }
        /// <summary>
        /// Loaded once, when the class is first used, and shared by every editor instance.
        /// </summary>
        private static string[] names = FunctionsDataTable.GetFunctionObjectNames();
        protected override bool IsSuitableType(Type type)
        {
            bool iscontains = false;
            // Only the simple name is compared, so same-named types in different namespaces both
            // match.
            string typeName = type.Name.ToLower();
            foreach (string name in names)
            {
                if (typeName == name.ToLower ())
                {
                    iscontains = true;
                    break;
                }
            }
            return iscontains;
        }
    }
}
