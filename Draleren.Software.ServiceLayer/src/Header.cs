using System;

namespace Draleren.Software.ServiceLayer
{
    /// <summary>
    /// The client's identity for the SOAP header, and the addresses of the service's web pages.
    /// </summary>
    public class Header
    {
        public string AccountID
        {
            get { return Properties.Settings.Default.AccountID; }
        }

        public string Pin
        {
            get { return Properties.Settings.Default.Pin; }
        }

        /// <summary>
        /// type 1: post a job; type 2: the detail page of résumé <paramref name="id"/>.
        /// </summary>
        public string Url(string userName, string password, int id, int type, int memId, int leixing, string zhiwei, int jianliKu, int myUserId)
        {
            return string.Format("{0}Login.aspx?UserName={1}&Password={2}&ID={3}&Type={4}&MemID={5}&Leixing={6}&Zhiwei={7}&JianliKu={8}&MyUserID={9}",
                Properties.Settings.Default.WebBaseUrl, Uri.EscapeDataString(userName ?? ""), Uri.EscapeDataString(password ?? ""),
                id, type, memId, leixing, Uri.EscapeDataString(zhiwei ?? ""), jianliKu, myUserId);
        }
    }
}
