/*
 * Lets a user pick a role and set navigate, read, create, write and delete rights for each
 * functional module in a tree, then writes those rights into the role's object access permissions.
 * On load, the function tree is bound to a DataTable and the role lookup is filled from the object
 * space, which the caller must assign to os first. Check-box edits in the tree write straight into
 * that shared table, and cell changes are copied down to direct child rows. On OK, every typed row
 * whose five rights are all decided updates an existing permission for its type or adds a new one,
 * committing after each write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Security;
using Draleren.Software.ServiceLayer;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_PilianQuanxian : XtraForm
    {
        public xfrm_PilianQuanxian()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // os must already be assigned here, because InitRoles queries it; SelectedRole is
            // optional.
            InitFunctions();
            InitRoles();
            //默认选择角色
            if (SelectedRole != null)
            {
                // The lookup's value is the role Oid, so the preset role is found by its Oid in
                // the data source and that row's Oid becomes the EditValue.
                int index = lookup_Roles.Properties.GetDataSourceRowIndex("Oid", SelectedRole.Oid);
                lookup_Roles.EditValue = lookup_Roles.Properties.GetDataSourceValue("Oid", index);
            }
        }
        private void InitFunctions()
        {
            // dt is kept as a field because the tree edits it in place, and the OK and cell-change
            // handlers filter it by KeyId, ParentKey and ObjectType.
            this.dt = HR.Module.
                FunctionsDataTable.GetFunctionsDataTable();
            tree_Functions.DataSource = dt;
            tree_Functions.Columns["Name"].Caption = "名称";
            tree_Functions.Columns["Name"].OptionsColumn.AllowEdit = false;
            tree_Functions.Columns["AllAccess"].Caption = "全部";
            tree_Functions.Columns["AllAccess"].Width = 30;
            RepositoryItemCheckEdit repositoryItem1 = new RepositoryItemCheckEdit();
            // Grayed lets a cell hold null as a third state besides true and false, and
            // GetObjectAccessModifier turns that state into None.
            repositoryItem1.AllowGrayed = true;
            tree_Functions.Columns["AllAccess"].ColumnEdit = repositoryItem1;

            // One editor instance is shared by all five right columns.
            RepositoryItemCheckEdit repositoryItem2 = new RepositoryItemCheckEdit();
            repositoryItem2.AllowGrayed = true;
            tree_Functions.Columns["NavigateAccess"].Caption = "导航";
            tree_Functions.Columns["NavigateAccess"].Width = 30;
            tree_Functions.Columns["NavigateAccess"].ColumnEdit = repositoryItem2;
            tree_Functions.Columns["ReadAccess"].Caption = "读取";
            tree_Functions.Columns["ReadAccess"].Width = 30;
            tree_Functions.Columns["ReadAccess"].ColumnEdit = repositoryItem2;
            tree_Functions.Columns["CreateAccess"].Caption = "创建";
            tree_Functions.Columns["CreateAccess"].Width = 30;
            tree_Functions.Columns["CreateAccess"].ColumnEdit = repositoryItem2;
            tree_Functions.Columns["WriteAccess"].Caption = "写入";
            tree_Functions.Columns["WriteAccess"].Width = 30;
            tree_Functions.Columns["WriteAccess"].ColumnEdit = repositoryItem2;
            tree_Functions.Columns["DeleteAccess"].Caption = "删除";
            tree_Functions.Columns["DeleteAccess"].Width = 30;
            tree_Functions.Columns["DeleteAccess"].ColumnEdit = repositoryItem2;
            
            tree_Functions.Columns["ObjectType"].Visible = false;
            // The first root node is hidden from view, but its row still takes part in saving if
            // it has an ObjectType, now with all five rights set to true.
            tree_Functions.Nodes.FirstNode.Visible = false;
            tree_Functions.Nodes.FirstNode["AllAccess"] = true;
               tree_Functions.Nodes.FirstNode["NavigateAccess"]
               = true;
            tree_Functions.Nodes.FirstNode["ReadAccess"] = true;
            tree_Functions.Nodes.FirstNode["CreateAccess"]  = true;
            tree_Functions.Nodes.FirstNode["WriteAccess"] = true;
            tree_Functions.Nodes.FirstNode["DeleteAccess"] = true;
        }
        private void InitRoles()
        {
            // Every role in the object space fills the lookup, and because ValueMember is Oid,
            // EditValue holds a key that the OK handler resolves back to a Role.
            IList<Role> roles = os.GetObjects<Role>();
            lookup_Roles.Properties.DataSource = roles;
            lookup_Roles.Properties.DisplayMember = "Name";
            lookup_Roles.Properties.ValueMember = "Oid";
            lookup_Roles.Properties.ShowHeader = false;
        }
        /// <summary>
        /// Set by the caller before the form loads; InitRoles and btn_OK_Click both use it, and the
        /// form never creates one.
        /// </summary>
        public ObjectSpace os = null;
        DataTable dt = null;
        /// <summary>
        /// Optional role to preselect in the lookup when the form opens.
        /// </summary>
        public Role SelectedRole = null; 
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // A missing role or an empty tree selection only sets an error marker and keeps the
            // dialog open; the selection count acts as a gate only, since all typed rows are
            // processed afterwards.
            if (lookup_Roles.EditValue == null)
                dxErrorProvider1.SetError(lookup_Roles, "请选择角色");
            else if (this.tree_Functions.Selection.Count == 0)
                dxErrorProvider1.SetError(tree_Functions, "请选择功能");
            else
            {
                //通过权限字符修改权限
                Role role = os.GetObjectByKey<Role>(lookup_Roles.EditValue);
                // Rows without an ObjectType are skipped, so only rows tied to a type produce
                // permissions.
                DataRow[] drs = dt.Select(" ObjectType is not null ");
                foreach (DataRow dr in drs)
                {
                    object ot = dr["ObjectType"];
                    string assembleName = "HR.Module";
                    // Role and User types are resolved from the DevExpress base implementation
                    // assembly and all others from HR.Module; Type.GetType returns null when the
                    // name does not resolve there.
                    if (ot.ToString().Contains(".Role") || ot.ToString().Contains(".User"))
                    {
                        assembleName = "DevExpress.Persistent.BaseImpl.v9.2";
                    }
                        Type oType = Type.GetType(ot + "," + assembleName);
                    // The literal "object" is a C# alias rather than a CLR type name, so it is
                    // mapped to System.Object directly.
                    if (ot.ToString()=="object")
                    {
                        oType = typeof(object);
                    }
                    // A row is saved only when all five rights are decided. For example, true,
                    // true, false, true, true gives Allow, Allow, Deny, Allow, Allow and is
                    // written, but a single grayed cell yields None and the whole row is left
                    // untouched.
                    if (GetObjectAccessModifier(dr["NavigateAccess"]) !=
                    ObjectAccessModifier.None
                    && GetObjectAccessModifier(dr["ReadAccess"]) !=
                    ObjectAccessModifier.None
                    && GetObjectAccessModifier(dr["CreateAccess"]) 
                    !=ObjectAccessModifier.None
                    && GetObjectAccessModifier(dr["DeleteAccess"]) !=
                    ObjectAccessModifier.None
                    && GetObjectAccessModifier(dr["WriteAccess"]) 
                    !=ObjectAccessModifier.None)
                    {
                        XPCollection<PersistentPermission> xp =
                        role.PersistentPermissions;
                        bool found = false;
                        // Walks the role's permissions from the end and updates every object
                        // access permission whose type equals oType, not just the first one.
                        for (int i = xp.Count - 1; i >= 0; i--)
                        {
                            if ((xp[i].Permission as ObjectAccessPermission) 
                            != null)
                            {
                                if ((xp[i].Permission as ObjectAccessPermission)
                                .ObjectType == oType)
                                {
                                    ((ObjectAccessPermission)
                                    xp[i].Permission).CreateAccess =
                                    GetObjectAccessModifier(dr["CreateAccess"]);
                                    ((ObjectAccessPermission)
                                    xp[i].Permission).DeleteAccess =
                                    GetObjectAccessModifier(dr["DeleteAccess"]);
                                    ((ObjectAccessPermission)
                                    xp[i].Permission).NavigateAccess =
                                    GetObjectAccessModifier(dr["NavigateAccess"]);
                                    ((ObjectAccessPermission)
                                    xp[i].Permission).ReadAccess =
                                    GetObjectAccessModifier(dr["ReadAccess"]);
                                    ((ObjectAccessPermission)
                                    xp[i].Permission).WriteAccess =
                                        GetObjectAccessModifier(dr["WriteAccess"]);
                                    // The modified permission object is written back as the member
                                    // value before Save, so the changed rights are stored.
                                    xp[i].SetMemberValue("Permission",
                                    xp[i].Permission);
                                    xp[i].Save();
                                    found = true;
                                    // Changes are committed for each matching permission, so rows
                                    // already processed stay saved if a later row fails.
                                    os.CommitChanges();
                                }
                            }
                        }
                        // No permission for this type exists yet, so a new one is created and
                        // added to the role.
                        if (!found)
                        {
                            // The ChangeAccess starting value is replaced right away by the row's
                            // five modifiers.
                            ObjectAccessPermission permission = new 
                            ObjectAccessPermission(oType,
                            ObjectAccess.ChangeAccess);
                            permission.CreateAccess = GetObjectAccessModifier
                            (dr["CreateAccess"]);
                            permission.DeleteAccess = GetObjectAccessModifier
                            (dr["DeleteAccess"]);
                            permission.NavigateAccess = GetObjectAccessModifier
                            (dr["NavigateAccess"]);
                            permission.ReadAccess = 
                            GetObjectAccessModifier(dr["ReadAccess"]);
                            permission.WriteAccess = GetObjectAccessModifier
                            (dr["WriteAccess"]);
                            role.AddPermission(permission);
                            role.Save();
                            os.CommitChanges();
                        }
                    }
                }
                // The OK result is set only after all rows are written; failed validation returns
                // earlier without closing the form.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }
        /// <summary>
        /// Maps a cell value by its lowercased text: DBNull (grayed) gives "" and None, false gives
        /// Deny, true gives Allow, and anything else gives None.
        /// </summary>
        private ObjectAccessModifier GetObjectAccessModifier(object obj)
        {
            switch (obj.ToString().ToLower())
            {
                case "":
                    return ObjectAccessModifier.None;
                case "false":
                    return ObjectAccessModifier.Deny;
                case "true":
                    return ObjectAccessModifier.Allow;
                default:
                    return ObjectAccessModifier.None;
            }
        }


        /// <summary>
        /// Closes without saving; the designer gives this button a Cancel dialog result.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cascades an edit one level down: the edited column is copied to direct child rows, and
        /// an AllAccess change also sets the row's own five rights and all six columns of its
        /// direct children. For example, unchecking AllAccess on node 3 sets its five rights to
        /// false and sets every row with ParentKey 3 to false in all six columns.
        /// </summary>
        private void tree_Functions_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int keyId = Convert.ToInt32(e.Node.GetValue("KeyId"));
            // This is read after the change, so it already holds the new AllAccess value.
            object allAccess = e.Node.GetValue("AllAccess");
            if (e.Node.HasChildren)
            {
                string f = e.Column.FieldName;
                DataRow[] drs = dt.Select("ParentKey = "+keyId);
                foreach (DataRow dr in drs)
                {
                    // Null becomes DBNull, so a cleared cell stays in the grayed None state in the
                    // table.
                    dr[f] = e.Value==null?DBNull.Value:e.Value;
                    dr.EndEdit();
                }
            }

            if (e.Column.FieldName == "AllAccess")
            { 
                // Takes the first row with the edited node's KeyId, the key field the tree is
                // bound by.
                DataRow dr01 = dt.Select("KeyId = " + keyId)[0];
                dr01["NavigateAccess"] = allAccess;
                dr01["ReadAccess"] = allAccess;
                dr01["CreateAccess"] = allAccess;
                dr01["WriteAccess"] = allAccess;
                dr01["DeleteAccess"] = allAccess;
                dr01.EndEdit();
                DataRow[] drs = dt.Select("ParentKey = " + keyId);
                foreach (DataRow dr in drs)
                {
                    dr["AllAccess"] = allAccess;
                    dr["NavigateAccess"] = allAccess;
                    dr["ReadAccess"] = allAccess;
                    dr["CreateAccess"] = allAccess;
                    dr["WriteAccess"] = allAccess;
                    dr["DeleteAccess"] = allAccess;
                    dr.EndEdit();
                }
            }
            
        }

       
    }
}
