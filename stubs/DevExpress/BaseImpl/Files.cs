// Stand-in for DevExpress.Persistent.BaseImpl FileData and ReportData (XPO business objects).
using System;
using System.ComponentModel;
using System.IO;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    [Custom("Caption", "文件"), DefaultProperty("FileName")]
    public class FileData : BaseObject
    {
        public FileData(Session session) : base(session) { }

        [Custom("Caption", "文件名"), Size(260)]
        public string FileName { get { return GetPropertyValue<string>("FileName"); } set { SetPropertyValue("FileName", value); } }
        [Custom("Caption", "大小"), Custom("AllowEdit", "false")]
        public int Size { get { return GetPropertyValue<int>("Size"); } set { SetPropertyValue("Size", value); } }
        [Browsable(false), Size(SizeAttribute.Unlimited), Delayed]
        public byte[] Content
        {
            get { return GetPropertyValue<byte[]>("Content"); }
            set { SetPropertyValue("Content", value); Size = value == null ? 0 : value.Length; }
        }
        [Browsable(false)]
        public bool IsEmpty { get { return string.IsNullOrEmpty(FileName); } }

        public void LoadFromStream(string fileName, Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            FileName = fileName;
            Content = ms.ToArray();
        }
        public void SaveToStream(Stream stream)
        {
            if (Content != null) stream.Write(Content, 0, Content.Length);
            stream.Flush();
        }
        public void Clear() { FileName = null; Content = null; }
        public override string ToString() { return FileName ?? ""; }
    }

    [Custom("Caption", "报表"), DefaultProperty("Name")]
    public class ReportData : BaseObject, IReportData
    {
        public ReportData(Session session) : base(session) { }

        [Custom("Caption", "报表名称"), Size(200)]
        public string Name { get { return GetPropertyValue<string>("Name"); } set { SetPropertyValue("Name", value); } }
        [Custom("Caption", "嵌入列表")]
        public bool IsInplaceReport { get { return GetPropertyValue<bool>("IsInplaceReport"); } set { SetPropertyValue("IsInplaceReport", value); } }
        [Custom("Caption", "数据类型"), Custom("AllowEdit", "false"), Size(300)]
        public string DataTypeName { get { return GetPropertyValue<string>("DataTypeName"); } set { SetPropertyValue("DataTypeName", value); } }
        [Browsable(false), Size(SizeAttribute.Unlimited)]
        public byte[] Content { get { return GetPropertyValue<byte[]>("Content"); } set { SetPropertyValue("Content", value); } }

        [Browsable(false)]
        public string ReportName { get { return Name; } }
        [Browsable(false)]
        public Type DataType { get { return Content == null ? null : LoadXtraReport().DataType; } }

        public void SaveXtraReport(XafReport report)
        {
            var ms = new MemoryStream();
            report.SaveLayout(ms);
            Content = ms.ToArray();
            if (!string.IsNullOrEmpty(report.ReportName)) Name = report.ReportName;
            DataTypeName = report.DataType == null ? null : report.DataType.FullName;
        }
        public XafReport LoadXtraReport()
        {
            var report = new XafReport();
            if (Content != null) report.LoadLayout(new MemoryStream(Content));
            report.ReportName = Name;
            return report;
        }
        public override string ToString() { return Name ?? ""; }
    }
}
