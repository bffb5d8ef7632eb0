/*
 * Static helpers that write a message and an exception to one shared log4net logger, at error or
 * debug level.
 */
using System;
using System.Runtime.ExceptionServices;
using log4net;

namespace Office365Writer
{
    class ExceptionLogger
    {
        public static log4net.ILog m_objLogFile
            = log4net.LogManager.GetLogger("");

        /// <summary>
        /// The message and the exception become separate log entries; either one may be null or
        /// empty and is then skipped.
        /// </summary>
        internal static void logError(string message, System.Exception ex)
        {
            if(!string.IsNullOrEmpty(message))
                m_objLogFile.Error(message);
            if(ex != null)
                m_objLogFile.Error("", ex);
        }

        internal static void logDebug(string message, System.Exception ex)
        {
            if (!string.IsNullOrEmpty(message))
                m_objLogFile.Debug(message);
            if (ex != null)
                m_objLogFile.Debug("", ex);
        }
    }
}
