/*
 * Looks up localized strings by resource name and culture code through a .NET ResourceManager.
 * Each constructor builds the manager from a base name and an assembly, and logs any failure
 * instead of throwing. GetString strips parentheses from the key, builds a CultureInfo from the
 * language string, and returns the resource text, or an empty string after logging if anything
 * throws.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;
using log4net;

namespace PelneFen
{
    public class ClassResourceManager
    {
        public ILog m_objLogFile = LogManager.GetLogger("ClassResourceManager class");
        /// <summary>
        /// Stays null if a constructor failed; GetString then throws inside its try block and
        /// returns an empty string.
        /// </summary>
        public ResourceManager m_objResourceManager = null;
        public string CLASS_NAME = "ClassResourceManager";

        #region Constructor

        public ClassResourceManager()
        {
            try
            {
                // Reads resources from the assembly that contains this class.
                m_objResourceManager = new ResourceManager("MailExaminer.MailExaminer", System.Reflection.Assembly.GetExecutingAssembly());
            }

            catch (Exception objException)
            {
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Exception Message::" + objException.Message);
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Stack Trace::" + objException.StackTrace);
            }
        }

        public ClassResourceManager(Assembly p_objExecutingAssembly)
        {
            try
            {
                // A null assembly makes the ResourceManager constructor throw
                // ArgumentNullException, which is logged below.
                m_objResourceManager = new ResourceManager("MailExaminer.MailExaminer", p_objExecutingAssembly);
            }

            catch (Exception objException)
            {
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Exception Message::" + objException.Message);
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Stack Trace::" + objException.StackTrace);
            }
        }

        public ClassResourceManager(string p_strFullyQualiFiedNameSpace, Assembly p_objExecutingAssembly)
        {
            try
            {
                m_objResourceManager = new ResourceManager(p_strFullyQualiFiedNameSpace, p_objExecutingAssembly);
                // Only this constructor makes lookups case-insensitive; the other two keep the
                // default case-sensitive matching.
                m_objResourceManager.IgnoreCase = true;
            }

            catch (Exception objException)
            {
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Exception Message::" + objException.Message);
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Stack Trace::" + objException.StackTrace);
            }
        }

        #endregion

        #region GetString
        public string GetString(string p_strName, string p_strSelectedLanguage)
        {
            try
            {
                // Parentheses are dropped from the key, so "Save(As)" is looked up as "SaveAs".
                if (p_strName.Contains("(") || p_strName.Contains(")"))
                {
                    p_strName = p_strName.Replace("(", "");
                    p_strName = p_strName.Replace(")", "");
                    
                }

                // An unknown culture name throws here and falls to the catch, so the caller gets
                // an empty string.
                CultureInfo objCul = new CultureInfo(p_strSelectedLanguage);
                // A key with no matching resource returns null here, not an empty string.
                return m_objResourceManager.GetString(p_strName, objCul);
            }
            catch (Exception objException)
            {
                m_objLogFile.Info("ClassResourceManager->GetString::Exception Message::" + objException.Message);
                m_objLogFile.Info("ClassResourceManager->GetString::Stack Trace::" + objException.StackTrace);
                return "";
            }
        }
        #endregion
    }
}
