/*
 * Stores one professional-title record for an employee as an XPO persistent object, listed under
 * the 人事资料 navigation group. It links to its Yuangong through a named association, holds the
 * title's series and qualification category as references, and records certificate details. Three
 * parallel blocks follow, for foreign language, computer and professional technique, each with an
 * exemption flag, a reason, a pass date and remarks. Two promotion slots then pair a target
 * category with a filing date. The class holds no validation or cross-field logic, so each value
 * is stored independently.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;
using System.ComponentModel;
using HR.Module.Info;

namespace HR.Module.Renshi
{
    [NavigationItem("人事资料")]
    [DefaultProperty("ZhichengZigeLeibie.Name")]
    [DefaultClassOptions]
    [Custom("Caption", "员工职称")]
    public class Zhicheng : BaseObject
    {
        public Zhicheng(Session session) : base(session) { }


        [Custom("Caption", "员工姓名")]
        [Association("FK_Yuangong_ZhichengMX")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }


        [Custom("Caption", "职称系别")]
        public ZhichengXibie ZhichengXibie
        {
            // Stored as a reference to a ZhichengXibie object, null until chosen.
            get { return GetPropertyValue<ZhichengXibie>("ZhichengXibie"); }
            set { SetPropertyValue<ZhichengXibie>("ZhichengXibie", value); }
        }


        [Custom("Caption", "资格类别")]
        public ZhichengZigeLeibie ZhichengZigeLeibie
        {
            get { return GetPropertyValue<ZhichengZigeLeibie>("ZhichengZigeLeibie"); }
            set { SetPropertyValue<ZhichengZigeLeibie>("ZhichengZigeLeibie", value); }
        }


        [Custom("Caption", "评审机关")]
        public string PingshenJiguan
        {
            get { return GetPropertyValue<string>("PingshenJiguan"); }
            set { SetPropertyValue<string>("PingshenJiguan", value); }
        }


        [Custom("Caption", "证书编号")]
        public string ZhengshuBianhao
        {
            get { return GetPropertyValue<string>("ZhengshuBianhao"); }
            set { SetPropertyValue<string>("ZhengshuBianhao", value); }
        }


        [Custom("Caption", "授予日期")]
        public DateTime ShouyuRiqi
        {
            get { return GetPropertyValue<DateTime>("ShouyuRiqi"); }
            set { SetPropertyValue<DateTime>("ShouyuRiqi", value); }
        }


        [Custom("Caption", "发证机关")]
        public string FazhengJiguan
        {
            get { return GetPropertyValue<string>("FazhengJiguan"); }
            set { SetPropertyValue<string>("FazhengJiguan", value); }
        }


        [Custom("Caption", "证书工作单位")]
        public string ZhengshuGongzuoDanwei
        {
            get { return GetPropertyValue<string>("ZhengshuGongzuoDanwei"); }
            set { SetPropertyValue<string>("ZhengshuGongzuoDanwei", value); }
        }


        [Custom("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }


        [Custom("Caption", "外语是否免考")]
        public bool MiankaoWaiyu
        {
            get { return GetPropertyValue<bool>("MiankaoWaiyu"); }
            set { SetPropertyValue<bool>("MiankaoWaiyu", value); }
        }


        [Custom("Caption", "外语免考原因")]
        public string WaiyuMiankaoYuanyin
        {
            get { return GetPropertyValue<string>("WaiyuMiankaoYuanyin"); }
            set { SetPropertyValue<string>("WaiyuMiankaoYuanyin", value); }
        }


        [Custom("Caption", "外语通过日期")]
        public DateTime WaiyuTongguoRiqi
        {
            get { return GetPropertyValue<DateTime>("WaiyuTongguoRiqi"); }
            set { SetPropertyValue<DateTime>("WaiyuTongguoRiqi", value); }
        }


        [Custom("Caption", "外语语种")]
        public WaiyuYuzhong WaiyuYuzhong
        {
            get { return GetPropertyValue<WaiyuYuzhong>("WaiyuYuzhong"); }
            set { SetPropertyValue<WaiyuYuzhong>("WaiyuYuzhong", value); }
        }


        [Custom("Caption", "外语级别")]
        public WaiyuChengji WaiyuChengji
        {
            get { return GetPropertyValue<WaiyuChengji>("WaiyuChengji"); }
            set { SetPropertyValue<WaiyuChengji>("WaiyuChengji", value); }
        }


        [Custom("Caption", "外语专业")]
        public WaiyuZhuanye WaiyuZhuanye
        {
            get { return GetPropertyValue<WaiyuZhuanye>("WaiyuZhuanye"); }
            set { SetPropertyValue<WaiyuZhuanye>("WaiyuZhuanye", value); }
        }


        [Custom("Caption", "外语备注")]
        public string WaiyuBeizhu
        {
            get { return GetPropertyValue<string>("WaiyuBeizhu"); }
            set { SetPropertyValue<string>("WaiyuBeizhu", value); }
        }


        [Custom("Caption", "计算机是否免考")]
        public bool MiankaoJisuanji
        {
            get { return GetPropertyValue<bool>("MiankaoJisuanji"); }
            set { SetPropertyValue<bool>("MiankaoJisuanji", value); }
        }


        [Custom("Caption", "计算机免考原因")]
        public string JisuanjiMiankaoYuanyin
        {
            get { return GetPropertyValue<string>("JisuanjiMiankaoYuanyin"); }
            set { SetPropertyValue<string>("JisuanjiMiankaoYuanyin", value); }
        }


        [Custom("Caption", "计算机通过日期")]
        public DateTime JisuanjiTongguoRiqi
        {
            get { return GetPropertyValue<DateTime>("JisuanjiTongguoRiqi"); }
            set { SetPropertyValue<DateTime>("JisuanjiTongguoRiqi", value); }
        }


        [Custom("Caption", "计算机备注")]
        public string JisuanjiuBeizhu
        {
            get { return GetPropertyValue<string>("JisuanjiuBeizhu"); }
            set { SetPropertyValue<string>("JisuanjiuBeizhu", value); }
        }


        [Custom("Caption", "专业技术是否免考")]
        public bool MiankaoZhuanyeJishu
        {
            get { return GetPropertyValue<bool>("MiankaoZhuanyeJishu"); }
            set { SetPropertyValue<bool>("MiankaoZhuanyeJishu", value); }
        }


        [Custom("Caption", "专业技术免考原因")]
        public string ZhuanyeJishuMiankaoYuanyin
        {
            get { return GetPropertyValue<string>("ZhuanyeJishuMiankaoYuanyin"); }
            set { SetPropertyValue<string>("ZhuanyeJishuMiankaoYuanyin", value); }
        }


        [Custom("Caption", "专业技术通过日期")]
        public DateTime ZhuanyeJishuTongguoRiqi
        {
            get { return GetPropertyValue<DateTime>("ZhuanyeJishuTongguoRiqi"); }
            set { SetPropertyValue<DateTime>("ZhuanyeJishuTongguoRiqi", value); }
        }


        [Custom("Caption", "专业备注")]
        public string ZhuanyeJishuuBeizhu
        {
            get { return GetPropertyValue<string>("ZhuanyeJishuuBeizhu"); }
            set { SetPropertyValue<string>("ZhuanyeJishuuBeizhu", value); }
        }


        [Custom("Caption", "晋升级别1")]
        public ZhichengZigeLeibie JinshengJibie1
        {
            get { return GetPropertyValue<ZhichengZigeLeibie>("JinshengJibie1"); }
            set { SetPropertyValue<ZhichengZigeLeibie>("JinshengJibie1", value); }
        }


        [Custom("Caption", "申报时间1")]
        public DateTime ShenbaoShijian1
        {
            get { return GetPropertyValue<DateTime>("ShenbaoShijian1"); }
            set { SetPropertyValue<DateTime>("ShenbaoShijian1", value); }
        }


        [Custom("Caption", "晋升级别2")]
        public ZhichengZigeLeibie JinshengJibie2
        {
            get { return GetPropertyValue<ZhichengZigeLeibie>("JinshengJibie2"); }
            set { SetPropertyValue<ZhichengZigeLeibie>("JinshengJibie2", value); }
        }


        [Custom("Caption", "申报时间2")]
        public DateTime ShenbaoShijian2
        {
            get { return GetPropertyValue<DateTime>("ShenbaoShijian2"); }
            set { SetPropertyValue<DateTime>("ShenbaoShijian2", value); }
        }
    }
}
