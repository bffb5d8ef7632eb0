/*
 * Holds one shared log4net logger. The static constructor builds it on first use, LogStarter
 * writes a marker line, and MethodLoggerWithClassName logs where an exception was caught, with its
 * message and stack trace, at Info level.
 */
using System;
using log4net;
using System.Runtime.CompilerServices;

namespace SelriVel.WindowPowerShellCMDLetManager
{
    public static class CommonMethodHolder
    {
        public static class LogWriter
        {
            public static log4net.ILog m_objLogger = null;
            /// <summary>
            /// Runs once, before LogWriter is first touched; Configure reads the log4net settings
            /// from the application's config file.
            /// </summary>
            static LogWriter()
            {
                m_objLogger = log4net.LogManager.GetLogger("Office365ShellManager");
                log4net.Config.XmlConfigurator.Configure();
            }
            public static void LogStarter()
            {
                m_objLogger.Info("***************Inside DLL***************\n");
            }
            //Method to Log Information
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void MethodLoggerWithClassName(string p_strMethodName, string p_strClassName, Exception ex)
            {
                m_objLogger.Info("*****************Inside-->" + p_strClassName + ":" + p_strMethodName + "***************\n");
                m_objLogger.Info(ex.Message + "\n" + ex.StackTrace);
            }
        }
    }
}
