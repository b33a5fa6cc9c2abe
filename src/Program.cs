using System;
using System.Configuration;
using System.Windows.Forms;

namespace DragRace
{
    static class Program
    {
        /// <summary>
        /// Runs the main window only when the AppKey setting is the key of this host; otherwise it
        /// shows the host key, so the owner can ask for a key, and ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppKey appKey = new AppKey();
            if (appKey.checkAppKey(ConfigurationManager.AppSettings["AppKey"]) == appKey.GetRealHostKey(appKey.hostKey))
            {
                Application.Run(new FormMain());
            }
            else
            {
                MessageBox.Show("This copy has no valid AppKey. Host key: " + appKey.hostKey, "DragRace", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
