/*
 * Defines an XPO persistent record for one vehicle, shown in the UI under the 办公管理 navigation
 * group with the caption 车辆管理. Every property is read and written through GetPropertyValue and
 * SetPropertyValue, which keep the value in XPO's per-object store and raise change notification
 * so the session marks the object as modified. There is no logic beyond storage. Two members
 * reference other persistent objects, a Jiashiyuan and a Yuangong, and the rest are plain values
 * entered by users.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;
using HR.Module.Info;
using HR.Module.Renshi;

namespace HR.Module.Bangong
{
    [NavigationItem("办公管理")]
    [DefaultClassOptions]
    [Custom("Caption", "车辆管理")]
    public class Cheliang : BaseObject
    {
        /// <summary>
        /// XPO uses this constructor both for new vehicles and for ones it loads, binding the
        /// object to the given session.
        /// </summary>
        public Cheliang(Session session) : base(session) { }


        [Custom("Caption", "车辆编号")]
        public string NO
        {
            // The string key passed to GetPropertyValue and SetPropertyValue must stay equal to
            // the property name, because it is also the name reported in change notifications.
            get { return GetPropertyValue<string>("NO"); }
            set { SetPropertyValue<string>("NO", value); }
        }


        [Custom("Caption", "车牌号码")]
        public string Chepai
        {
            get { return GetPropertyValue<string>("Chepai"); }
            set { SetPropertyValue<string>("Chepai", value); }
        }


        [Custom("Caption", "车辆型号")]
        public string Chexing
        {
            get { return GetPropertyValue<string>("Chexing"); }
            set { SetPropertyValue<string>("Chexing", value); }
        }


        [Custom("Caption", "驾驶员")]
        public HR.Module.Info.Jiashiyuan Jiashiyuan
        {
            // Stored as a reference to a Jiashiyuan object; it is null until a driver is assigned.
            get { return GetPropertyValue<HR.Module.Info.Jiashiyuan>("Jiashiyuan"); }
            set { SetPropertyValue<HR.Module.Info.Jiashiyuan>("Jiashiyuan",value); }
        }


        [Custom("Caption", "车辆颜色")]
        public string Yanse
        {
            get { return GetPropertyValue<string>("Yanse"); }
            set { SetPropertyValue<string>("Yanse", value); }
        }


        [Custom("Caption", "出厂编号")]
        public string ChuchangBianhao
        {
            get { return GetPropertyValue<string>("ChuchangBianhao"); }
            set { SetPropertyValue<string>("ChuchangBianhao", value); }
        }


        [Custom("Caption", "发动机号")]
        public string Fadongji
        {
            get { return GetPropertyValue<string>("Fadongji"); }
            set { SetPropertyValue<string>("Fadongji", value); }
        }


        [Custom("Caption", "车架编号")]
        public string Chejia
        {
            get { return GetPropertyValue<string>("Chejia"); }
            set { SetPropertyValue<string>("Chejia", value); }
        }


        [Custom("Caption", "底盘编号")]
        public string Dipan
        {
            get { return GetPropertyValue<string>("Dipan"); }
            set { SetPropertyValue<string>("Dipan", value); }
        }


        [Custom("Caption", "生产厂家")]
        public string Changjia
        {
            get { return GetPropertyValue<string>("Changjia"); }
            set { SetPropertyValue<string>("Changjia", value); }
        }


        [Custom("Caption", "额定载人数")]
        public int EdingRenshu
        {
            // Defaults to 0 for a new vehicle, and there is no range check, so negative counts are
            // accepted.
            get { return GetPropertyValue<int>("EdingRenshu"); }
            set { SetPropertyValue<int>("EdingRenshu", value); }
        }


        [Custom("Caption", "额定吨位")]
        [Custom("EditMask", "f2")]
        public decimal EdingDunwei
        {
            get { return GetPropertyValue<decimal>("EdingDunwei"); }
            set { SetPropertyValue<decimal>("EdingDunwei", value); }
        }


        [Custom("Caption", "联系人")]
        public string Lianxiren
        {
            get { return GetPropertyValue<string>("Lianxiren"); }
            set { SetPropertyValue<string>("Lianxiren", value); }
        }


        [Custom("Caption", "联系电话")]
        public string Dianhua
        {
            get { return GetPropertyValue<string>("Dianhua"); }
            set { SetPropertyValue<string>("Dianhua", value); }
        }


        [Custom("Caption", "联系手机")]
        public string Shouji
        {
            get { return GetPropertyValue<string>("Shouji"); }
            set { SetPropertyValue<string>("Shouji", value); }
        }


        [Custom("Caption", "购入日期")]
        public DateTime GouruRiqi
        {
            // DateTime is not nullable, so a purchase date that was never entered holds
            // DateTime.MinValue rather than null.
            get { return GetPropertyValue<DateTime>("GouruRiqi"); }
            set { SetPropertyValue<DateTime>("GouruRiqi", value); }
        }


        [Custom("Caption", "车辆状态")]
        public CheliangZhuangtai Zhuangtai
        {
            // A new vehicle starts with the default value of CheliangZhuangtai until a status is
            // chosen.
            get { return GetPropertyValue<CheliangZhuangtai>("Zhuangtai"); }
            set { SetPropertyValue<CheliangZhuangtai>("Zhuangtai", value); }
        }


        [Custom("Caption", "外租费用")]
        public decimal WaizuFeiyong
        {
            get { return GetPropertyValue<decimal>("WaizuFeiyong"); }
            set { SetPropertyValue<decimal>("WaizuFeiyong", value); }
        }


        [Custom("Caption", "车主")]
        [NoForeignKey]
        public HR.Module.Renshi.Yuangong Yuangong
        {
            get { return GetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong"); }
            set { SetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong", value); }
        }

        [Custom("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }


        [Custom("Caption", "是否停用")]
        public bool Tingyong
        {
            // This is only a stored flag; nothing in this class hides or filters vehicles when it
            // is true.
            get { return GetPropertyValue<bool>("Tingyong"); }
            set { SetPropertyValue<bool>("Tingyong", value); }
        }
    }
}
