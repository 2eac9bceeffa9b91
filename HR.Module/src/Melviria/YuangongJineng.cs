/*
 * Links an employee to a skill, recording how and when it was obtained and a certificate number;
 * the class is listed under the recruitment navigation group. The static import methods build
 * these links. One takes a skill name, finds or creates the matching Jineng, and commits. The
 * other first fetches skill data through MelviriaHelper and passes its ComputerLevelName to the
 * first.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using Draleren.Software.ServiceLayer.ResumeService;
using DevExpress.Data.Filtering;

namespace HR.Module.Melviria
{
    [DefaultClassOptions]
    [NavigationItem("招聘管理")]
    [CustomAttribute("Caption", "员工技能")]
    public class YuangongJineng : BaseObject
    {
		public YuangongJineng(Session session) : base(session) {}

        [CustomAttribute("Caption", "员工姓名")]
        [Association("FK_Yuangong_YuangongJinengMX")]
        public HR.Module.Renshi.Yuangong Yuangong
        {
            get
            {
                return GetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong");
            }
            set
            {
                SetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong", value);
            }
        }

        [CustomAttribute("Caption", "技能")]
        public Jineng Jineng
        {
            get
            {
                return GetPropertyValue<Jineng>("Jineng");
            }
            set
            {
                SetPropertyValue<Jineng>("Jineng", value);
            }
        }

        [CustomAttribute("Caption", "取得方式")]
        public Info.JinengQudeFangshi QudeFangshi
        {
            get
            {
                return GetPropertyValue<Info.JinengQudeFangshi>("QudeFangshi");
            }
            set
            {
                SetPropertyValue<Info.JinengQudeFangshi>("QudeFangshi", value);
            }
        }

        [CustomAttribute("Caption", "证书编号")]
        public string ZhengshuHao
        {
            get
            {
                return GetPropertyValue<string>("ZhengshuHao");
            }
            set
            {
                SetPropertyValue<string>("ZhengshuHao", value);
            }
        }

        [CustomAttribute("Caption", "取得日期")]
        public DateTime QudeRiqi
        {
            get
            {
                return GetPropertyValue<DateTime>("QudeRiqi");
            }
            set
            {
                SetPropertyValue<DateTime>("QudeRiqi", value);
            }
        }

        /// <summary>
        /// Each call adds a new link even if the employee already has the skill, while the skill
        /// itself is matched by exact Name. Two calls with the same name create one Jineng and two
        /// links, because the first call commits before the second searches. CommitChanges also
        /// saves any other pending changes in the object space.
        /// </summary>
        public static void ImportYuangongJineng(ObjectSpace os, Renshi.Yuangong yg, string jineng)
        {
            YuangongJineng item = os.CreateObject<YuangongJineng>();
            item.Yuangong = yg;
            Jineng jn = os.FindObject<Jineng>(new BinaryOperator("Name", jineng));
            if (null == jn)
            {
                jn = os.CreateObject<Jineng>();
                jn.Name = jineng;
                jn.Save();
            }
            item.Jineng = jn;
            item.Save();
            os.CommitChanges();
        }
        /// <summary>
        /// If the helper returns null, nothing is created or committed. Only ComputerLevelName is
        /// taken from the result.
        /// </summary>
        public static void ImportYuangongJineng(ObjectSpace os, Renshi.Yuangong yg, int myUserID, int jianliKu)
        {
            SkillInfo sin = MelviriaHelper.GetSkillInfo(myUserID, os, jianliKu);
            if (null != sin)
            {
                ImportYuangongJineng(os, yg, sin.ComputerLevelName);
            }
        }

    }
}
