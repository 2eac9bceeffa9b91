/*
 * A persistent lookup record holding a single Name string, captioned 培训效果 and exposed in the UI
 * through DefaultClassOptions. Name goes through XPO's property value store with change
 * notification.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;

namespace HR.Module.Info
{
    [DefaultClassOptions]
    [Custom("Caption", "培训效果")]
    public class PeixunXiaoguo : BaseObject
    {
        public PeixunXiaoguo(Session session) : base(session) {}

        [Custom("Caption", "名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
    }
}
