/*
 * Builds an in-memory DataTable that describes the permission tree for system management, and
 * derives from it the list of short type names used to set up function permissions for users.
 * GetFunctionsDataTable declares the schema, makes KeyId the primary key and adds every row by
 * hand: one root row typed "object", top-level group rows with no ObjectType and no parent, and
 * leaf rows that carry a full type name and point at their group through ParentKey.
 * GetFunctionObjectNames calls GetFunctionsDataTable afresh, keeps the rows that have a type,
 * skips the root and cuts each type name down to the part after its last dot. Nothing is cached or
 * shared between calls, so each caller gets its own table and array.
 */
using System;
using System.Data;

namespace HR.Module
{
  //为系统管理的权限管理创建的DataTable

  public class FunctionsDataTable
  {

    #region GetFunctionsDataTable

    //建立权限管理所用的DataTable
    public static DataTable GetFunctionsDataTable()
    {
      // The table name only labels this DataTable; nothing in this file looks it up by that name,
      // and every call returns a new, independent instance.
      DataTable table = new DataTable("tbl_Functions");

      // KeyId identifies a node: top-level groups use small numbers, the root uses 1000, and
      // leaves follow group*100+n, so 1301 is the first leaf listed under group 13.
      table.Columns.Add("KeyId", typeof(int));
      table.Columns.Add("Name", typeof(string));
      table.Columns.Add("ObjectType", typeof(string));
      // ParentKey holds the KeyId of the enclosing group, or DBNull.Value for the root and the
      // top-level groups; no relation or foreign-key constraint is declared, so Rows.Add accepts a
      // ParentKey that names no existing KeyId.
      table.Columns.Add("ParentKey", typeof(int));
      // The six access flags are declared but never assigned in this method, so every row keeps
      // the column default, DBNull, because no DefaultValue is set; reading one with a plain
      // (bool) cast throws until something assigns it.
      table.Columns.Add("AllAccess", typeof(bool));
      table.Columns.Add("NavigateAccess", typeof(bool));
      table.Columns.Add("ReadAccess", typeof(bool));
      table.Columns.Add("CreateAccess", typeof(bool));
      table.Columns.Add("WriteAccess", typeof(bool));
      table.Columns.Add("DeleteAccess", typeof(bool));

      // As primary key, KeyId becomes unique and non-null: Rows.Add throws a ConstraintException
      // for a row that repeats a KeyId, so every new entry needs a fresh key. It also lets
      // table.Rows.Find(key) fetch a node by KeyId.
      table.PrimaryKey = new DataColumn[] { table.Columns["KeyId"] };

      #region 写出表格内容

      // One DataRow variable is reused for every entry: NewRow returns a detached row with this
      // table's columns, and the row only becomes part of the table at Rows.Add, so a block that
      // skipped Add would silently lose its entry.
      DataRow row = null;

      //这里添加数据库中的功能模块
      row = table.NewRow();
      // Root row 1000 is the only row with ObjectType "object". GetFunctionObjectNames sizes its
      // array on that count: a second such row would leave a trailing null slot, and none at all
      // would overflow the array.
      row["KeyId"] = 1000;
      row["Name"] = "全部对象";
      row["ObjectType"] = "object";
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      // Group rows such as KeyId 1 have no type and no parent; they only act as folders for the
      // leaves that name them in ParentKey, and the "ObjectType is not null" filter in
      // GetFunctionObjectNames leaves them out.
      row["KeyId"] = 1;
      row["Name"] = "组织架构";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      // Leaf rows carry a full type name and point at their group through ParentKey; only the
      // segment after the last dot reaches the function list, here "QiyeXinxi".
      row["KeyId"] = 101;
      row["Name"] = "企业信息";
      row["ObjectType"] = "HR.Module.Info.QiyeXinxi";
      row["ParentKey"] = 1;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 102;
      row["Name"] = "部门设置";
      row["ObjectType"] = "HR.Module.Info.Bumen";
      row["ParentKey"] = 1;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 103;
      row["Name"] = "职位级别";
      row["ObjectType"] = "HR.Module.Info.ZhiweiJibie";
      row["ParentKey"] = 1;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 104;
      row["Name"] = "职位设置";
      row["ObjectType"] = "HR.Module.Info.Zhiwei";
      row["ParentKey"] = 1;
      table.Rows.Add(row);


      row = table.NewRow();
      // Group 2 takes keys 201 to 205; a leaf's type namespace need not match its group, as leaf
      // 204 below shows with a type under HR.Module.Bangong.
      row["KeyId"] = 2;
      row["Name"] = "人事档案";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 201;
      row["Name"] = "员工资料";
      row["ObjectType"] = "HR.Module.Renshi.Yuangong";
      row["ParentKey"] = 2;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 202;
      row["Name"] = "员工关注";
      row["ObjectType"] = "HR.Module.Renshi.YuangongGuanzhu";
      row["ParentKey"] = 2;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 203;
      row["Name"] = "员工职称";
      row["ObjectType"] = "HR.Module.Renshi.Zhicheng";
      row["ParentKey"] = 2;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 204;
      row["Name"] = "员工证件";
      row["ObjectType"] = "HR.Module.Bangong.Zhengjian";
      row["ParentKey"] = 2;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 205;
      row["Name"] = "调岗调职";
      row["ObjectType"] = "HR.Module.Renshi.DiaogangDiaozhi";
      row["ParentKey"] = 2;
      table.Rows.Add(row);



      row = table.NewRow();
      // Group membership is recorded only by ParentKey; the hundreds prefix of KeyId is a
      // numbering pattern that nothing in this file checks against the parent.
      row["KeyId"] = 3;
      row["Name"] = "社保福利";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 301;
      row["Name"] = "参保员工";
      row["ObjectType"] = "HR.Module.Renshi.CanbaoYuangong";
      row["ParentKey"] = 3;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 302;
      row["Name"] = "社保账套";
      row["ObjectType"] = "HR.Module.Renshi.BaoxianZhangtao";
      row["ParentKey"] = 2;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 303;
      row["Name"] = "社保支付";
      row["ObjectType"] = "HR.Module.Renshi.BaoxianZhifu";
      row["ParentKey"] = 3;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 304;
      row["Name"] = "员工福利";
      row["ObjectType"] = "HR.Module.Bangong.Fuli";
      row["ParentKey"] = 3;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 305;
      row["Name"] = "福利类型";
      row["ObjectType"] = "HR.Module.Info.FuliLeixing";
      row["ParentKey"] = 3;
      table.Rows.Add(row);



      row = table.NewRow();
      // Each group row is added before its leaves; the DataTable does not require that order since
      // no relation is declared, but it keeps Rows in the same parent-then-children sequence.
      row["KeyId"] = 4;
      row["Name"] = "合同管理";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 401;
      row["Name"] = "劳动合同";
      row["ObjectType"] = "HR.Module.Renshi.Hetong";
      row["ParentKey"] = 4;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 402;
      row["Name"] = "其它合同";
      row["ObjectType"] = "HR.Module.Renshi.QitaHetong";
      row["ParentKey"] = 4;
      table.Rows.Add(row);




      row = table.NewRow();
      // Group 5 holds keys 501 to 504, all with types from HR.Module.Xinchou.
      row["KeyId"] = 5;
      row["Name"] = "薪酬管理";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 501;
      row["Name"] = "工资账套";
      row["ObjectType"] = "HR.Module.Xinchou.GongziZhangtao";
      row["ParentKey"] = 5;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 502;
      row["Name"] = "提成数据";
      row["ObjectType"] = "HR.Module.Xinchou.TichengShuju";
      row["ParentKey"] = 5;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 503;
      row["Name"] = "计件数据";
      row["ObjectType"] = "HR.Module.Xinchou.JijianShuju";
      row["ParentKey"] = 5;
      table.Rows.Add(row);


      // Only the last segment of a type name is kept later, so "HR.Module.Xinchou.Gongzi" becomes
      // "Gongzi"; two types with the same last segment in different namespaces would yield the
      // same entry twice, and nothing here detects that.
      row = table.NewRow();
      row["KeyId"] = 504;
      row["Name"] = "工资计算";
      row["ObjectType"] = "HR.Module.Xinchou.Gongzi";
      row["ParentKey"] = 5;
      table.Rows.Add(row);


      row = table.NewRow();
      // Group 6's leaves mix namespaces, HR.Module.Melviria for 601 and 602 and HR.Module.Info for
      // 603, which makes no difference once the namespace is stripped.
      row["KeyId"] = 6;
      row["Name"] = "招聘管理";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 601;
      row["Name"] = "人才储备";
      row["ObjectType"] = "HR.Module.Melviria.Jianli";
      row["ParentKey"] = 6;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 602;
      row["Name"] = "招聘计划";
      row["ObjectType"] = "HR.Module.Melviria.ZhaopinJihua";
      row["ParentKey"] = 6;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 603;
      row["Name"] = "招聘渠道";
      row["ObjectType"] = "HR.Module.Info.ZhaopinLaiyuan";
      row["ParentKey"] = 6;
      table.Rows.Add(row);


      row = table.NewRow();
      // Group 7 takes keys 701 to 704, following the same group*100+n pattern.
      row["KeyId"] = 7;
      row["Name"] = "俊才招聘";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 701;
      row["Name"] = "账号设置";
      row["ObjectType"] = "HR.Module.Melviria.MelviriaZhanghao";
      row["ParentKey"] = 7;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 702;
      row["Name"] = "俊才简历";
      row["ObjectType"] = "HR.Module.Melviria.MelviriaJianli";
      row["ParentKey"] = 7;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 703;
      row["Name"] = "联系俊才";
      row["ObjectType"] = "HR.Module.Melviria.LianxiMelviria";
      row["ParentKey"] = 7;
      table.Rows.Add(row);


      row = table.NewRow();
      // Leaf 704's type name is used as it stands; GetFunctionObjectNames turns it into
      // "Placeholder_FabuZhaopin" like any other row.
      row["KeyId"] = 704;
      row["Name"] = "发布招聘";
      row["ObjectType"] = "HR.Module.Misc.Placeholder_FabuZhaopin";
      row["ParentKey"] = 7;
      table.Rows.Add(row);



      row = table.NewRow();
      row["KeyId"] = 8;
      row["Name"] = "培训管理";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 801;
      row["Name"] = "培训记录";
      row["ObjectType"] = "HR.Module.Peixun.PeixunJilu";
      row["ParentKey"] = 8;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 802;
      row["Name"] = "培训需求";
      row["ObjectType"] = "HR.Module.Peixun.Xuqiu";
      row["ParentKey"] = 8;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 803;
      row["Name"] = "培训教师";
      row["ObjectType"] = "HR.Module.Info.PeixunJiaoshi";
      row["ParentKey"] = 8;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 804;
      row["Name"] = "培训机构";
      row["ObjectType"] = "HR.Module.Info.PeixunJigou";
      row["ParentKey"] = 8;
      table.Rows.Add(row);




      row = table.NewRow();
      // Group 13 is added between groups 8 and 9, so code that walks table.Rows meets it in that
      // position, while lookups by KeyId are unaffected; its leaves run from 1301 to 1311.
      row["KeyId"] = 13;
      row["Name"] = "考勤管理";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1301;
      row["Name"] = "考勤结果";
      row["ObjectType"] = "HR.Module.Kaoqin.KaoqinJieguo";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1302;
      row["Name"] = "考勤设置";
      row["ObjectType"] = "HR.Module.Kaoqin.KaoqinShezhi";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1303;
      row["Name"] = "节假日管理";
      row["ObjectType"] = "HR.Module.Kaoqin.Jiejiari";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1304;
      row["Name"] = "班次管理";
      row["ObjectType"] = "HR.Module.Kaoqin.Banci";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1305;
      row["Name"] = "排班管理";
      row["ObjectType"] = "HR.Module.Kaoqin.Paiban";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1306;
      row["Name"] = "补签管理";
      row["ObjectType"] = "HR.Module.Kaoqin.Buqian";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1307;
      row["Name"] = "请假登记";
      row["ObjectType"] = "HR.Module.Kaoqin.Qingjia";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1308;
      row["Name"] = "调班调休";
      row["ObjectType"] = "HR.Module.Kaoqin.DiaobanTiaoxiu";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1309;
      row["Name"] = "考勤记录";
      row["ObjectType"] = "HR.Module.Kaoqin.QiankaJilu";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1310;
      row["Name"] = "加班类型";
      row["ObjectType"] = "HR.Module.Kaoqin.JiabanLeixing";
      row["ParentKey"] = 13;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1311;
      row["Name"] = "请假类型";
      row["ObjectType"] = "HR.Module.Kaoqin.QingjiaLeixing";
      row["ParentKey"] = 13;
      table.Rows.Add(row);



      row = table.NewRow();
      // Group 9 takes keys 901 to 909, with types from both HR.Module.Bangong and HR.Module.Info.
      row["KeyId"] = 9;
      row["Name"] = "办公管理";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 901;
      row["Name"] = "物品管理";
      row["ObjectType"] = "HR.Module.Bangong.Wupin";
      row["ParentKey"] = 9;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 902;
      row["Name"] = "车辆管理";
      row["ObjectType"] = "HR.Module.Bangong.Cheliang";
      row["ParentKey"] = 9;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 903;
      row["Name"] = "宿舍管理";
      row["ObjectType"] = "HR.Module.Bangong.Sushe";
      row["ParentKey"] = 9;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 904;
      row["Name"] = "入住员工";
      row["ObjectType"] = "HR.Module.Bangong.SusheRuzhu";
      row["ParentKey"] = 9;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 905;
      row["Name"] = "宿舍费用";
      row["ObjectType"] = "HR.Module.Bangong.SusheFeiyong";
      row["ParentKey"] = 9;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 906;
      row["Name"] = "奖励记录";
      row["ObjectType"] = "HR.Module.Bangong.Jiangli";
      row["ParentKey"] = 9;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 907;
      row["Name"] = "惩罚记录";
      row["ObjectType"] = "HR.Module.Bangong.Chengfa";
      row["ParentKey"] = 9;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 908;
      row["Name"] = "名片管理";
      row["ObjectType"] = "HR.Module.Bangong.Mingpian";
      row["ParentKey"] = 9;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 909;
      row["Name"] = "名片类别";
      row["ObjectType"] = "HR.Module.Info.MingpianLeibie";
      row["ParentKey"] = 9;
      table.Rows.Add(row);




      row = table.NewRow();
      // By the group*100+n pattern, group 10 would own key 1000, but the root already holds it, so
      // this group's leaves start at 1001.
      row["KeyId"] = 10;
      row["Name"] = "系统配置";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1001;
      row["Name"] = "配置信息";
      row["ObjectType"] = "HR.Module.Misc.Config";
      row["ParentKey"] = 10;
      table.Rows.Add(row);


      row = table.NewRow();
      // Leaves 1002 and 1003 name DevExpress persistent types rather than module types; their
      // short names "Role" and "User" enter the function list the same way.
      row["KeyId"] = 1002;
      row["Name"] = "角色";
      row["ObjectType"] = "DevExpress.Persistent.BaseImpl.Role";
      row["ParentKey"] = 10;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1003;
      row["Name"] = "用户";
      row["ObjectType"] = "DevExpress.Persistent.BaseImpl.User";
      row["ParentKey"] = 10;
      table.Rows.Add(row);



      row = table.NewRow();
      // Group 11 holds just two leaves, 1101 and 1102.
      row["KeyId"] = 11;
      row["Name"] = "人事文档";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1101;
      row["Name"] = "文档模板";
      row["ObjectType"] = "HR.Module.Info.Doc";
      row["ParentKey"] = 11;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1102;
      row["Name"] = "文档类型";
      row["ObjectType"] = "HR.Module.Info.DocCategory";
      row["ParentKey"] = 11;
      table.Rows.Add(row);



      row = table.NewRow();
      // Group 12 is the largest group: leaves 1201 to 1255 all hang directly under it, with no
      // sub-groups.
      row["KeyId"] = 12;
      row["Name"] = "基础资料";
      row["ObjectType"] = null;
      row["ParentKey"] = DBNull.Value;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1201;
      // The category prefix before the hyphen is only part of the Name text; it adds no level to
      // the tree, so each row in this group shares ParentKey 12.
      row["Name"] = "人事类-合同类型";
      row["ObjectType"] = "HR.Module.Info.XieYiLeixin";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1202;
      row["Name"] = "人事类-社保类型";
      row["ObjectType"] = "HR.Module.Info.BaoxianLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1203;
      row["Name"] = "人事类-参保状态";
      row["ObjectType"] = "HR.Module.Info.CanbaoZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1204;
      row["Name"] = "人事类-成员关系";
      row["ObjectType"] = "HR.Module.Melviria.ChengyuanGuanxi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1205;
      row["Name"] = "人事类-工作状态";
      row["ObjectType"] = "HR.Module.Info.GongzuoZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1206;
      row["Name"] = "人事类-员工关注状态";
      row["ObjectType"] = "HR.Module.Info.GuanzhuZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1207;
      row["Name"] = "人事类-婚姻状况";
      row["ObjectType"] = "HR.Module.Info.Hunyin";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1208;
      row["Name"] = "人事类-技术职称";
      row["ObjectType"] = "HR.Module.Info.JishuZhicheng";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1209;
      row["Name"] = "人事类-离职方式";
      row["ObjectType"] = "HR.Module.Info.LizhiFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1210;
      row["Name"] = "人事类-政治面貌";
      row["ObjectType"] = "HR.Module.Info.Mianmao";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1211;
      row["Name"] = "人事类-民族";
      row["ObjectType"] = "HR.Module.Info.Minzu";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1212;
      row["Name"] = "人事类-合同状态";
      row["ObjectType"] = "HR.Module.Info.XieYiZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1213;
      row["Name"] = "人事类-学历";
      row["ObjectType"] = "HR.Module.Info.Xueli";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1214;
      row["Name"] = "人事类-应聘状态";
      row["ObjectType"] = "HR.Module.Info.YingpinZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1215;
      row["Name"] = "人事类-在职状态";
      row["ObjectType"] = "HR.Module.Info.ZaizhiZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1216;
      row["Name"] = "人事类-招聘渠道状态";
      row["ObjectType"] = "HR.Module.Info.ZhaopinLaiyuanZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1217;
      row["Name"] = "人事类-职工类别";
      row["ObjectType"] = "HR.Module.Info.ZhigongLeibie";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      // From 1218 the Name prefix changes category, but ParentKey is still 12.
      row["KeyId"] = 1218;
      row["Name"] = "培训类-技能取得方式";
      row["ObjectType"] = "HR.Module.Info.JinengQudeFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1219;
      row["Name"] = "培训类-培训方式";
      row["ObjectType"] = "HR.Module.Info.PeixunFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1220;
      row["Name"] = "培训类-培训类型";
      row["ObjectType"] = "HR.Module.Info.PeixunLeixin";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1221;
      row["Name"] = "培训类-培训效果";
      row["ObjectType"] = "HR.Module.Info.PeixunXiaoguo";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1222;
      row["Name"] = "培训类-培训组织单位";
      row["ObjectType"] = "HR.Module.Info.PeixunZuzhi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1223;
      row["Name"] = "培训类-培养方式";
      row["ObjectType"] = "HR.Module.Info.PeiyangFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1224;
      row["Name"] = "培训类-外语成绩";
      row["ObjectType"] = "HR.Module.Info.WaiyuChengji";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1225;
      row["Name"] = "培训类-外语语种";
      row["ObjectType"] = "HR.Module.Info.WaiyuYuzhong";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1226;
      row["Name"] = "培训类-外语专业";
      row["ObjectType"] = "HR.Module.Info.WaiyuZhuanye";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1227;
      row["Name"] = "培训类-需求状态";
      row["ObjectType"] = "HR.Module.Info.XuqiuZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1228;
      row["Name"] = "培训类-异动类型";
      row["ObjectType"] = "HR.Module.Info.YidongLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1229;
      row["Name"] = "培训类-证件类别";
      row["ObjectType"] = "HR.Module.Info.ZhengjianLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1230;
      row["Name"] = "培训类-证件状态";
      row["ObjectType"] = "HR.Module.Info.ZhengjianZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1231;
      row["Name"] = "培训类-职称系别";
      row["ObjectType"] = "HR.Module.Info.ZhichengXibie";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1232;
      row["Name"] = "培训类-资格类别";
      row["ObjectType"] = "HR.Module.Info.ZhichengZigeLeibie";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      // The next category of names starts at 1233 and runs to 1246, still under group 12.
      row["KeyId"] = 1233;
      row["Name"] = "薪资类-补贴项目";
      row["ObjectType"] = "HR.Module.Info.Butie";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1234;
      row["Name"] = "薪资类-惩罚方式";
      row["ObjectType"] = "HR.Module.Info.ChengfaFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1235;
      row["Name"] = "薪资类-惩罚类型";
      row["ObjectType"] = "HR.Module.Info.ChengfaLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1236;
      row["Name"] = "薪资类-费用类型";
      row["ObjectType"] = "HR.Module.Info.FeiyongLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1237;
      row["Name"] = "薪资类-跟踪方式";
      row["ObjectType"] = "HR.Module.Info.GenzongFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1238;
      row["Name"] = "薪资类-工资补贴";
      // Leaves 1238 and 1240 take types from HR.Module.Xinchou instead of HR.Module.Info; the
      // namespace is dropped later, so only "GongziButie" and "GongziKouchu" reach the function
      // list.
      row["ObjectType"] = "HR.Module.Xinchou.GongziButie";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1239;
      row["Name"] = "薪资类-工资科目";
      row["ObjectType"] = "HR.Module.Info.GongziKemu";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1240;
      row["Name"] = "薪资类-工资扣除";
      row["ObjectType"] = "HR.Module.Xinchou.GongziKouchu";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1241;
      row["Name"] = "薪资类-奖励方式";
      row["ObjectType"] = "HR.Module.Info.JiangliFangshi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1242;
      row["Name"] = "薪资类-奖励类型";
      row["ObjectType"] = "HR.Module.Info.JiangliLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1243;
      row["Name"] = "薪资类-计件单位";
      row["ObjectType"] = "HR.Module.Info.JijianDanwei";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1244;
      row["Name"] = "薪资类-扣除项目";
      row["ObjectType"] = "HR.Module.Info.Kouchu";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1245;
      row["Name"] = "薪资类-扣税起征点";
      row["ObjectType"] = "HR.Module.Info.KoushuiQizhengdian";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1246;
      row["Name"] = "薪资类-税率";
      row["ObjectType"] = "HR.Module.Xinchou.ShuiLv";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      // The last category runs from 1247 to 1255, the final row of the table.
      row["KeyId"] = 1247;
      row["Name"] = "行政类-车辆状态";
      row["ObjectType"] = "HR.Module.Info.CheliangZhuangtai";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1248;
      row["Name"] = "行政类-出入标志";
      row["ObjectType"] = "HR.Module.Info.ChuruBiaozhi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1249;
      row["Name"] = "行政类-供应商";
      row["ObjectType"] = "HR.Module.Info.Gongyingshang";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1250;
      row["Name"] = "行政类-驾驶员";
      row["ObjectType"] = "HR.Module.Info.Jiashiyuan";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1251;
      row["Name"] = "行政类-技能";
      row["ObjectType"] = "HR.Module.Melviria.Jineng";
      row["ParentKey"] = 12;
      table.Rows.Add(row);

      row = table.NewRow();
      row["KeyId"] = 1252;
      row["Name"] = "行政类-宿舍性别";
      row["ObjectType"] = "HR.Module.Info.SusheXingbie";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1253;
      row["Name"] = "行政类-操作类型";
      row["ObjectType"] = "HR.Module.Info.WupinCaozuoLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1254;
      row["Name"] = "行政类-物品类型";
      row["ObjectType"] = "HR.Module.Info.WupinLeixing";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      row = table.NewRow();
      row["KeyId"] = 1255;
      row["Name"] = "行政类-物品性质";
      row["ObjectType"] = "HR.Module.Info.WupinXingzhi";
      row["ParentKey"] = 12;
      table.Rows.Add(row);


      #endregion

      // AcceptChanges is never called, so every row is returned in the Added state, which matters
      // if the table is passed to a data adapter or to GetChanges.
      return table;
    }


    #endregion

    #region GetFunctionObjectNames

    //获取功能名称，用于用于为用户建立功能权限
    public static string[] GetFunctionObjectNames()
    {
      // A complete new table is built on every call, so each call pays for building every row
      // again.
      DataTable table = FunctionsDataTable.GetFunctionsDataTable();

      // The filter keeps the root row and every leaf, but no group row, since groups have no
      // ObjectType value.
      DataRow[] rows = table.Select("ObjectType is not null");
      // The array has one slot fewer than the matches to leave out the single "object" root, e.g.
      // 1 root plus N leaves gives N slots; if no row matched, the size would be -1 and creating
      // the array would throw an OverflowException.
      string[] functionNames = new string[rows.Length - 1];
      int iIndex = 0;
      string objectType;
      foreach (DataRow row in rows)
      {

        // The "as" cast yields the string, or null for any other value; the filter above has
        // already dropped missing values, so ToLower below always has a string to work on.
        objectType = row["ObjectType"] as string;
        // Lowercasing makes the comparison ignore case, so "Object" would be skipped as well as
        // "object".
        if (objectType.ToLower() != "object")
        {
          // Keeps the text after the last dot: for "HR.Module.Info.Bumen" (length 20, last dot at
          // 14) this is Substring(15, 20 - 14 - 1 = 5), which is "Bumen"; a name with no dot gives
          // LastIndexOf -1, so the whole string is kept.
          functionNames[iIndex] = objectType.Substring(objectType.LastIndexOf('.') + 1, objectType.Length - objectType.LastIndexOf('.') - 1);
          iIndex++;
        }
      }
      // The array holds short names only, in the order Select returned the rows, with no
      // duplicates removed.
      return functionNames;
    }

    #endregion
  }
}
