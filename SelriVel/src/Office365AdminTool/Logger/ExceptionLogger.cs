using System;
using log4net;

namespace Logger
{
    /// <summary>
    /// Writes caught exceptions to the log4net log, named by class and method.
    /// </summary>
    public class ExceptionLogger
    {
        private ILog m_objLogger = null;

        /// <summary>
        /// An empty name writes to the program's own logger.
        /// </summary>
        public ExceptionLogger(string p_strLoggerName)
        {
            m_objLogger = LogManager.GetLogger(string.IsNullOrEmpty(p_strLoggerName) ? "Office365AdminTool" : p_strLoggerName);
        }

        public void LogError(string p_strClassName, string p_strMethodName, Exception p_objException)
        {
            m_objLogger.Error(p_strClassName + "." + p_strMethodName + ": " + p_objException.Message, p_objException);
        }
    }
}
