/*
 * Gathers shared helpers for the HR module: Chinese weekday names and a table of them, edit-mask
 * format strings, month boundary dates, decimal truncation, reading a value out of a connection
 * string, and loading the first sheet of an .xls workbook into a DataSet. The helpers are static
 * and keep no state apart from the public fields and constants.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace HR.Module {
    public class Utils {
        public static string CN_WeekDayOfMonday = "星期一";
        public static string CN_WeekDayOfTuesday = "星期二";
        public static string CN_WeekDayOfWednesday = "星期三";
        public static string CN_WeekDayOfThursday = "星期四";
        public static string CN_WeekDayOfFriday = "星期五";
        public static string CN_WeekDayOfSaturday = "星期六";
        public static string CN_WeekDayOfSunday = "星期日";
        public const string KEY_DEFAULT_ZHAOPINLAIYUAN = "俊才网";
        /// <summary>
        /// A fixed limit of 50 shared as a constant for other code in the module.
        /// </summary>
        public const int KEY_RESTRICTED_YUANGONG_COUNT = 50;

        #region 控件格式
        /// <summary>
        /// 整型式样：直接输出，千分位不用，无折角符号，所有数字的最小有效数字为整数
        /// </summary>
        public const string IntEditMask = "d";
        /// <summary>
        /// 浮点式样：1位浮点精度
        /// </summary>
        public const string FloatEditMaskPrecision_1 = "f1";
        /// <summary>
        /// 浮点式样：2位浮点精度
        /// </summary>
        public const string FloatEditMaskPrecision_2 = "f2";
        /// <summary>
        /// 浮点式样：4位浮点精度
        /// </summary>
        public const string FloatEditMaskPrecision_4 = "f4";
        /// <summary>
        /// 浮点式样：5位浮点精度
        /// </summary>
        public const string FloatEditMaskPrecision_5 = "f5";
        /// <summary>
        /// 浮点式样：6位浮点精度
        /// </summary>
        public const string FloatEditMaskPrecision_6 = "f6";
        /// <summary>
        /// 浮点式样：8位浮点精度
        /// </summary>
        public const string FloatEditMaskPrecision_8 = "f8";
        #endregion

        /// <summary>
        /// 获取中文环境的周几
        /// </summary>
        /// <param name="dt">具体日期时间</param>
        /// <returns></returns>
        public static string GetChineseDayOfWeek(DateTime dt) {
            string chineseDayOfWeek = "";
            // Every DayOfWeek value has a case, so any real date gets a name and the empty default
            // only survives for a value outside the enum.
            switch (dt.DayOfWeek) {
                case DayOfWeek.Friday:
                    chineseDayOfWeek = CN_WeekDayOfFriday;
                    break;
                case DayOfWeek.Monday:
                    chineseDayOfWeek = CN_WeekDayOfMonday;
                    break;
                case DayOfWeek.Saturday:
                    chineseDayOfWeek = CN_WeekDayOfSaturday;
                    break;
                case DayOfWeek.Sunday:
                    chineseDayOfWeek = CN_WeekDayOfSunday;
                    break;
                case DayOfWeek.Thursday:
                    chineseDayOfWeek = CN_WeekDayOfThursday;
                    break;
                case DayOfWeek.Tuesday:
                    chineseDayOfWeek = CN_WeekDayOfTuesday;
                    break;
                case DayOfWeek.Wednesday:
                    chineseDayOfWeek = CN_WeekDayOfWednesday;
                    break;
            }
            return chineseDayOfWeek;
        }

        /// <summary>
        /// 从连接字符串获取映射对应的值
        /// </summary>
        /// <param name="connectionString">连接串</param>
        /// <param name="itemName">Key值</param>
        public static string GetItemValueFromConnectionString(string connectionString, string itemName) {
            // Adding a trailing semicolon lets the pattern below match the last item too, e.g.
            // "Server=a;Database=hr" becomes "...;Database=hr;".
            if (!connectionString.EndsWith(";")) {
                connectionString += ";";
            }
            // The lazy group stops at the first semicolon after the key, and whitespace around the
            // equals sign is skipped; with the string above and itemName "database" the result is
            // "hr", since case is ignored.
            string middle = itemName + "\\s*=\\s*(?<key>.*?);";
            Regex r = new Regex(middle, RegexOptions.IgnoreCase);
            Match m = r.Match(connectionString);
            // When nothing matches, the named group is unsuccessful and its Value is an empty
            // string, so a missing item returns "" rather than null.
            return m.Groups["key"].Value;
        }
        /// <summary>
        /// 导入Xls格式的文件
        /// (Excel 97-2003 工作薄（*.xls）)
        /// </summary>
        /// <param name="fileName">xls文件全路径</param>
        public static DataSet ImportXlsToData(string fileName) {
            try {
                if (fileName == string.Empty) {
                    throw new ArgumentNullException("上传文件失败！");
                }
                string connStr = string.Empty;
                // The Jet 4.0 provider with "Excel 8.0" reads the Excel 97-2003 .xls format only.
                connStr = "Provider=Microsoft.Jet.OLEDB.4.0;";
                connStr += "Data Source=";
                connStr += fileName;
                connStr += ";Extended Properties=Excel 8.0;";
                OleDbConnection objConn = null;
                OleDbDataAdapter objCmd = null;
                DataTable dtSchema = new DataTable();
                DataSet ds = new DataSet();
                objConn = new OleDbConnection(connStr);
                objConn.Open();
                dtSchema = objConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                if (dtSchema != null && dtSchema.Rows.Count > 0) {
                    // Only the first table listed in the schema, usually the first sheet such as
                    // "Sheet1$", is read; any other sheets are ignored.
                    dtSchema.TableName = dtSchema.Rows[0]["TABLE_NAME"].ToString();
                }
                string sqlStr = " SELECT *  FROM [" + dtSchema.TableName + "]";
                objCmd = new OleDbDataAdapter(sqlStr, objConn);
                // The sheet's rows land in a table named "m_tableName" inside the returned
                // DataSet, so callers look it up by that name.
                objCmd.Fill(ds, "m_tableName");
                objCmd.Dispose();
                objConn.Close();
                objConn.Dispose();
                return ds;
            } catch (Exception e) {
                throw e;
            }
        }

        public static DateTime GetFirstDateOfMonth(DateTime date) {
            // The time of day is dropped, so the result is midnight on day 1.
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime GetLastDateOfMonth(DateTime date) {
            DateTime firstTime = Utils.GetFirstDateOfMonth(date);
            // Stepping to the first of the next month and back one day handles month lengths and
            // leap years, e.g. 15 February in a leap year gives 1 March minus one day, 29
            // February.
            return firstTime.AddMonths(1).AddDays(-1);
        }

        public static DataTable GetOneWeekDays() {
            DataTable dt = new DataTable("Table_OneWeekDays");
            dt.Columns.Add("Id", typeof(Int32));
            dt.Columns.Add("Name", typeof(String));
            DataRow dr = dt.NewRow();
            // The enum is stored in the Int32 column as its number, so Monday is 1 and Sunday,
            // added last, is 0.
            dr["Id"] = DayOfWeek.Monday;
            dr["Name"] = Utils.CN_WeekDayOfMonday;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Id"] = DayOfWeek.Tuesday;
            dr["Name"] = Utils.CN_WeekDayOfTuesday;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Id"] = DayOfWeek.Wednesday;
            dr["Name"] = Utils.CN_WeekDayOfWednesday;

            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Id"] = DayOfWeek.Thursday;
            dr["Name"] = Utils.CN_WeekDayOfThursday;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Id"] = DayOfWeek.Friday;
            dr["Name"] = Utils.CN_WeekDayOfFriday;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Id"] = DayOfWeek.Saturday;
            dr["Name"] = Utils.CN_WeekDayOfSaturday;

            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Id"] = DayOfWeek.Sunday;
            dr["Name"] = Utils.CN_WeekDayOfSunday;
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// Cuts value down to at most d decimal places without rounding, by splitting its text at
        /// the decimal point.
        /// </summary>
        public static decimal SubDecimal(decimal value, int d)
        {
            String str = value.ToString();
            String[] valueArr = str.Split('.');
            // A value with no decimal point, such as 12, is returned unchanged.
            if (valueArr.Length == 1)
            {
                return value;
            }
            // A fractional part already shorter than d needs no cut, e.g. 1.5 with d = 2 stays
            // 1.5.
            if (valueArr[1].Length < d)
            {
                return value;
            }
            // The extra digits are simply dropped, so 3.14159 with d = 2 gives 3.14 and -1.239
            // gives -1.23, moving toward zero.
            value = decimal.Parse(valueArr[0] + "." + valueArr[1].Substring(0, d));
            return value;
        }
    }
}
