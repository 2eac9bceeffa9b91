/*
 * Replaces the default string editor with a DevExpress drop-down whose choices are a blank entry
 * followed by Common.CommunicationModes. XAF builds the editor through CreateControlCore and
 * CreateRepositoryItem, then fills it in SetupRepositoryItem. Because the text box is hidden, the
 * user can only pick an entry, and the chosen string becomes the property value.
 */
using System;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using HR.Module.Device;

namespace HR.Module.Win.EditorEx{
    /// <summary>
    /// 在WIN下的通讯方式的界面
    /// </summary>
    [PropertyEditor(typeof(string), false)]
    public class TongxunFangshiComboBoxPropertyEditor : StringPropertyEditor{
        public TongxunFangshiComboBoxPropertyEditor(Type objectType, DictionaryNode info)
            : base(objectType, info){
        }
        /// <summary>
        /// 在WIN下返回下拉列表
        /// </summary>
        /// <returns></returns>
        protected override object CreateControlCore(){
            return new ComboBoxEdit();
        }
        /// <summary>
        /// 可供选择的通信方式列表
        /// </summary>
        /// <returns></returns>
        protected override RepositoryItem CreateRepositoryItem(){
            return new RepositoryItemComboBox();
        }
        /// <summary>
        /// 创建可以选择的通信方式列表的相关参数
        /// </summary>
        /// <returns></returns>
        protected override void SetupRepositoryItem(RepositoryItem item){
            ((RepositoryItemComboBox)item).Items.Add("");
            // The blank item added first lets the value be cleared; a null or empty mode array
            // leaves that blank item as the only choice.
            string[] CommunicationModes = Common.CommunicationModes;
            if (CommunicationModes != null && CommunicationModes.Length>0)
            {
                for (int i = 0; i <= CommunicationModes.Length - 1; i++)
                {
                    ((RepositoryItemComboBox)item).Items.Add(CommunicationModes[i]);
                }
            }
            ((RepositoryItemComboBox)item).TextEditStyle = TextEditStyles.HideTextEditor;
        }
    }
}
