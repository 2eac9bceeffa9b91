/*
 * Records a staff change against an employee as a persistent XPO object. Choosing the employee
 * copies their current department, position, position level and status into the record. Saving
 * with GengxinYuangong set pushes the new department and position back onto the employee.
 * Validation rules block saving until the employee, change type, date, new department and new
 * position are filled. The copy is taken when the employee is assigned, and the employee changes
 * only during save, so the original-value fields keep describing the state before the change.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using HR.Module.Info;

namespace HR.Module.Renshi
{
    [DefaultClassOptions]
    [NavigationItem("人事资料")]
    [CustomAttribute("Caption", "调岗调职")]
    public class DiaogangDiaozhi : BaseObject
    {
        public DiaogangDiaozhi(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Runs only for newly created objects, not for ones loaded from storage. New records
            // therefore default the change date to the current moment, which satisfies the
            // required-date rule from the start.
            this.YidongRiqi = DateTime.Now;
        }
        protected override void OnSaving()
        {
            base.OnSaving();
            // Runs on every save of this record while the flag stays on, reapplying the new
            // department and position each time. The employee's Save queues it in the same
            // session, so both are committed together.
            if (this.GengxinYuangong && this.Yuangong != null)
            {
                this.Yuangong.Bumen = this.XinBumen;
                this.Yuangong.Zhiwei = this.XinZhiwei;
                this.Yuangong.Save();
            }
        }


        [Association("FK_Yuangong_DiaogangDiaozhiMX")]
        [RuleRequiredField("Required_DiaogangDiaozhi_Yuangong", DefaultContexts.Save, "请选择员工")]
        [CustomAttribute("Caption", "员工姓名")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set
            {
                // IsLoading is true while XPO fills the object from storage, so the stored copy is
                // not overwritten on load. Reassigning the same employee also leaves it alone.
                if (!IsLoading && value != this.Yuangong)
                {
                    if(value != null)
                    {
                        this.SetPropertyValue<Bumen>("YuanBumen", value.Bumen);
                        this.SetPropertyValue<Zhiwei>("YuanZhiwei", value.Zhiwei);
                        // An employee with no position yields a null level instead of throwing.
                        this.SetPropertyValue<ZhiweiJibie>("YuanZhiweiJibie", value.Zhiwei==null?null:value.Zhiwei.ZhiweiJibie);
                        this.SetPropertyValue<ZaizhiZhuangtai>("ZaizhiZhuangtai", value.Zhuangtai);
                    }
                    else
                    {
                        // Clearing the employee clears all four copied fields, so no values from
                        // the previous employee remain.
                        this.SetPropertyValue<Bumen>("YuanBumen", null);
                        this.SetPropertyValue<Zhiwei>("YuanZhiwei", null);
                        this.SetPropertyValue<ZhiweiJibie>("YuanZhiweiJibie", null);
                        this.SetPropertyValue<ZaizhiZhuangtai>("ZaizhiZhuangtai", null);
                    }
                }
                // The employee reference itself is stored in every case, loading included, after
                // the copied fields are set.
                SetPropertyValue<Yuangong>("Yuangong", value);
            }
        }

        [CustomAttribute("Caption", "是否更新员工资料")]
        public bool GengxinYuangong
        {
            get { return GetPropertyValue<bool>("GengxinYuangong"); }
            set { SetPropertyValue<bool>("GengxinYuangong", value); }
        }


        [CustomAttribute("Caption", "异动类型")]
        [RuleRequiredField("Required_DiaogangDiaozhi_YidongLeixing", DefaultContexts.Save, "请选择异动类型")]
        public YidongLeixing YidongLeixing
        {
            get { return GetPropertyValue<YidongLeixing>("YidongLeixing"); }
            set { SetPropertyValue<YidongLeixing>("YidongLeixing", value); }
        }

        [RuleRequiredField("Required_DiaogangDiaozhi_YidongRiqi", DefaultContexts.Save, "请输入异动日期")]
        [CustomAttribute("Caption", "异动日期")]
        public DateTime YidongRiqi
        {
            get { return GetPropertyValue<DateTime>("YidongRiqi"); }
            set { SetPropertyValue<DateTime>("YidongRiqi", value); }
        }

        /// <summary>
        /// Not editable in the UI; only the Yuangong setter fills it.
        /// </summary>
        [CustomAttribute("AllowEdit", "False"), CustomAttribute("Caption","原部门")]
        public Bumen YuanBumen
        {
            get { return GetPropertyValue<Bumen>("YuanBumen"); }
            set { SetPropertyValue<Bumen>("YuanBumen", value); }
        }

        [RuleRequiredField("Required_DiaogangDiaozhi_XinBumen", DefaultContexts.Save, "请选择新部门")]
        [CustomAttribute("Caption", "新部门")]

        public Bumen XinBumen
        {
            get { return GetPropertyValue<Bumen>("XinBumen"); }
            set { SetPropertyValue<Bumen>("XinBumen", value); }
        }

        [CustomAttribute("Caption", "原岗位"), CustomAttribute("AllowEdit", "False")]
        public Zhiwei YuanZhiwei
        {
            get { return GetPropertyValue<Zhiwei>("YuanZhiwei"); }
            set { SetPropertyValue<Zhiwei>("YuanZhiwei", value); }
        }

        [RuleRequiredField("Required_DiaogangDiaozhi_XinZhiwei", DefaultContexts.Save, "请选择新岗位")]
        [CustomAttribute("Caption", "新岗位")]
        public Zhiwei XinZhiwei
        {
            get { return GetPropertyValue<Zhiwei>("XinZhiwei"); }
            set { SetPropertyValue<Zhiwei>("XinZhiwei", value); }
        }

        [CustomAttribute("Caption", "原岗位级别"), CustomAttribute("AllowEdit", "False")]
        public ZhiweiJibie YuanZhiweiJibie
        {
            get { return GetPropertyValue<ZhiweiJibie>("YuanZhiweiJibie"); }
            set { SetPropertyValue<ZhiweiJibie>("YuanZhiweiJibie", value); }
        }

        [CustomAttribute("Caption", "新岗位级别")]
        public ZhiweiJibie XinZhiweiJibie
        {
            // Computed on each read from XinZhiwei and not stored. Changing the new position
            // changes this value at once, and it is null when no new position is chosen.
            get { return this.XinZhiwei == null ? null : this.XinZhiwei.ZhiweiJibie; }
        }

        [CustomAttribute("Caption", "离职方式")]
        public LizhiFangshi LizhiFangshi
        {
            get { return GetPropertyValue<Info.LizhiFangshi>("LizhiFangshi"); }
            set { SetPropertyValue<Info.LizhiFangshi>("LizhiFangshi", value); }
        }

        [CustomAttribute("Caption", "离职原因")]
        public string LizhiYuanyin
        {
            get { return GetPropertyValue<string>("LizhiYuanyin"); }
            set { SetPropertyValue<string>("LizhiYuanyin", value); }
        }

        [CustomAttribute("Caption", "单据号"), Browsable(false)]
        public string NO
        {
            get { return GetPropertyValue<string>("NO"); }
            set { SetPropertyValue<string>("NO", value); }
        }

        /// <summary>
        /// Filled from the employee's Zhuangtai when an employee is assigned, but unlike the other
        /// copied fields it stays editable here.
        /// </summary>
        [CustomAttribute("Caption", "员工状态")]
        public ZaizhiZhuangtai ZaizhiZhuangtai
        {
            get { return GetPropertyValue<ZaizhiZhuangtai>("ZaizhiZhuangtai"); }
            set { SetPropertyValue<ZaizhiZhuangtai>("ZaizhiZhuangtai", value); }
        }

        /// <summary>
        /// 备注信息
        /// </summary>
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
