/*
 * Looks up the current, not-resigned staff of a department through a caller-supplied ObjectSpace,
 * with one special ID that selects every department.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using HR.Module.Renshi;
using HR.Module.Info;
using DevExpress.Data.Filtering;

namespace HR.Module.Win{
    public class DataHelper{
        ObjectSpace os;
        public DataHelper(ObjectSpace os) {
            this.os = os;
        }

        /// <summary>
        /// A new Guid is generated when the type is loaded, so it never equals a stored department
        /// key and matches only when callers pass this very field back.
        /// </summary>
        public static Guid TotalBumenID = Guid.NewGuid();

        /// <summary>
        /// 根据部门ID返回员工列表
        /// </summary>
        /// <param name="bumenId"></param>
        /// <returns></returns>
        public IList<Yuangong> GetYuangongByBumen(Guid bumenId) {
            // The list stays null when no Bumen has the given key, so callers must handle a null
            // result.
            IList<Yuangong> ygList = null;
            if (bumenId == TotalBumenID) {
                ygList = os.GetObjects<Yuangong>(CriteriaOperator.Parse("IsLizhi = false"));
            } else {
                Bumen bm = os.GetObjectByKey<Bumen>(bumenId);
                if (bm != null) {
                    ygList = bm.WeiLizhiYuangongs;
                }
            }
            return ygList;
        }
    }
}
