/*
 * Starts the admin tool: configures log4net from the application configuration before the first
 * log line, then uses a named mutex so that only one instance opens MainForm, and a second launch
 * shows an already-running message and exits.
 */
using System;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using System.Threading;
using DevComponents.DotNetBar;
using log4net;
using log4net.Config;
using log4net.Appender;

namespace SelriVel.Office365AdminTool.View.Forms
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            log4net.Config.XmlConfigurator.Configure();
            Common.Common.m_objLogger.Info("Program Execution Starts Here\n");
           
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool createdNew;
            Mutex mutex = new Mutex(true, "Office 365 Admin Manager", out createdNew);
            if (!createdNew)
            {
                MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_ALREADY_RUNNING, 
                    COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                    Application.Run(new MainForm());
            }
            // Keeps the mutex reachable until Main returns, so it is not collected and released
            // while the form is still running.
            GC.KeepAlive(mutex);

        }
    }
}
