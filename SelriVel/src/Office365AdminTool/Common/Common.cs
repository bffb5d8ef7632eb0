#region NameSpaces

//<summary>
//NameSpaces used in the file
//</summary>

using System;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Model;
using SelriVel.Office365AdminTool.ViewManager;
using DevComponents.DotNetBar;
using log4net;

#endregion

namespace SelriVel.Office365AdminTool.Common
{
    /// <summary>
    /// Class Containing the common methods and properties
    /// </summary>
    public class Common
    {
        #region Class Structure

        /// <summary>
        /// Class containing the information about the tab containing the email
        /// </summary>
        public class MailBoxInFormationMaintainer
        {
            #region Private Variables

            /// <summary>
            /// String containing the fullname of the mailbox
            /// </summary>
            private string m_strFullNameOfMailBox;

            /// <summary>
            /// String containing the email address of the mail box
            /// </summary>
            private string m_strFullEmailAddress;

            /// <summary>
            /// Last logon time of the user
            /// </summary>
            private DateTime m_strLastLogonInformaion;

            /// <summary>
            /// String containing the quota of the user
            /// </summary>
            private string m_strUserQuota;

            #endregion

            #region Properties

            /// <summary>
            /// Proeprty for the FULL_NAME_MAILBOX
            /// </summary>
            public string FULL_NAME_MAILBOX
            {
                get { return m_strFullNameOfMailBox; }
                set { m_strFullNameOfMailBox = value; }
            }

            /// <summary>
            /// Proeprty for the EMAIL_ADDRESS
            /// </summary>
            public string EMAIL_ADDRESS
            {
                get { return m_strFullEmailAddress; }
                set { m_strFullEmailAddress = value; }
            }

            /// <summary>
            /// Proeprty for the LAST_LOG_ON_TIME
            /// </summary>
            public DateTime LAST_LOG_ON_TIME
            {
                // Until the property is set, this holds the default DateTime value, not a real
                // logon time.
                get { return m_strLastLogonInformaion; }
                set { m_strLastLogonInformaion = value; }
            }

            /// <summary>
            /// Property for the USER_QUOTA
            /// </summary>
            public string USER_QUOTA
            {
                get { return m_strUserQuota; }
                set { m_strUserQuota = value; }
            }
            #endregion
        }
        #endregion

        #region Public Variables

        /// <summary>
        /// String containing the first name of the logged in user
        /// </summary>
        public static string LOGGED_USER_FIRST_NAME = "";

        /// <summary>
        /// String containing the last name of the logged in user
        /// </summary>
        public static string LOGGED_USER_LAST_NAME = "";
        /// <summary>
        /// String containing the display name of the logged in user
        /// </summary>
        public static string LOGGED_USER_DISPLAY_NAME = "";
        /// <summary>
        /// Builds the signature of the logged in user
        /// </summary>
        public static String SetString()
        {
            // Stays empty when neither the first and last names nor the display name are set, so
            // callers receive an empty string rather than null.
            string strSignatures = "";
            try
            {
                // The two-line form needs both names; if either one is missing, the display name
                // is tried next.
                if (!(string.IsNullOrEmpty(LOGGED_USER_FIRST_NAME) || string.IsNullOrEmpty(LOGGED_USER_LAST_NAME)))
                {
                    // The names are joined into the HTML without encoding, so any markup
                    // characters in a name become part of the signature markup.
                    strSignatures = "<div align=\"right\"><font size=\"+4\">" + LOGGED_USER_FIRST_NAME + "</font><br/>" + LOGGED_USER_LAST_NAME + "</div>";
                }
                else if (!string.IsNullOrEmpty(LOGGED_USER_DISPLAY_NAME))
                {
                    // The display name is used only when the first or last name is missing; the
                    // trailing line break keeps the same layout as the two-line form.
                    strSignatures = "<div align=\"right\"><font size=\"+4\">" + LOGGED_USER_DISPLAY_NAME + "</font><br/></div>";
                }
                else
                {
                    strSignatures = "";
                }
            }
            catch(Exception)
            {
            }
            // Any exception thrown above is swallowed, so the method always returns a string and
            // never throws.
            return strSignatures;

        }
        /// <summary>
        /// Application wide reference of the view manager
        /// </summary>
        public static ViewManager.ViewManager COMMON_VIEW_MGR_OBJ
        {
            // This property and the public field behind it refer to the same static reference, so
            // assigning through either one changes what the other returns.
            get { return m_objCommonViewMgr; }
            set { m_objCommonViewMgr = value; }
        }

        /// <summary>
        /// Pubilc variable containing the reference of view manager
        /// </summary>
         public static ViewManager.ViewManager m_objCommonViewMgr = null;
        /// <summary>
        /// Pubilc variable Object containing the reference of logger
        /// </summary>

        public static ILog m_objLogger = LogManager.GetLogger("Office365AdminTool");
        /// <summary>
        /// Pubilc variable containing the reference of ModelForOffice365
        /// </summary>

        public static ModelForOffice365Shell m_objModelForOffice365 = null;
        /// <summary>
        /// Application wide reference of the model for Office365
        /// </summary>
        public static ModelForOffice365Shell COMMON_MODEL_OFFICE365_MGR
        {
            // The value stays null until something assigns it, so callers must not read it before
            // the model has been created.
            get { return m_objModelForOffice365; }
            set { m_objModelForOffice365 = value; }
        }
        #endregion
    }
}
