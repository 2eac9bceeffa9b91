/*
 * Starts the XAF Windows client. It stores the result of a connection check in a shared flag and
 * takes the connection string from the config file when an entry named ConnectionString exists. It
 * then calls Setup before Start, and any exception from either goes to the application's own
 * handler.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

using HR.Module;

namespace HR.Win
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            int state;
            ConnectedHelper.CanConnectToMelviriaService = ConnectedHelper.InternetGetConnectedState(out state, 0);
            // These calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            HRWindowsFormsApplication winApplication = new HRWindowsFormsApplication();
            if (ConfigurationManager.ConnectionStrings["ConnectionString"] != null)
            {
                winApplication.ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            }
            try
            {
                winApplication.Setup();
                winApplication.Start();
            }
            catch (Exception e)
            {
                winApplication.HandleException(e);
            }
        }
    }
}
