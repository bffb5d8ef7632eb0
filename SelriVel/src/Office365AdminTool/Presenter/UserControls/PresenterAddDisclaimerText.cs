/*
 * Keeps a reference to the add-disclaimer view and passes work to shared helpers.
 * ConvertRTFTextToHTML turns RTF disclaimer text into HTML with MarkupConverter.
 * AddDisclaimerToUser sends a role name and an HTML string to the shared Office 365 model's
 * AddDisclaimer. Neither method lets an exception reach the caller: each logs it through the
 * shared logger and returns false or an empty string.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using System.Management.Automation;
using DevComponents.DotNetBar;
using SelriVel.Office365AdminTool.Properties;
using System.Collections;
using MarkupConverter;
namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    internal class PresenterAddDisclaimerText
    {
        #region VARIABLES
        /// <summary>
        /// Put at the front of every log line written by this class.
        /// </summary>
        private String CLASS_NAME = "PresenterAddDisclaimerText";
        private View.UserControls.AddDisclaimerText m_objViewAddDisclaimer = null;
        private Collection<PSObject> m_objMailresults = null;
        private DataTable m_objMailBoxInfoDataTable = null;
        private Hashtable m_objHashTable = null;
        public delegate void dOnSuccessFetchingMailBox(bool f_success);
        public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
        public delegate void dOnProgressChanged(int f_Value);
        public event dOnProgressChanged OnProgressChanged;
        #endregion

        #region PROPERTIES

        public View.UserControls.AddDisclaimerText VIEW_OBJ_ADD_DISCLAIMER_TEXT
        {
            get { return m_objViewAddDisclaimer; }
            set { m_objViewAddDisclaimer = value; }
        }
        #endregion

        #region DEFAULT_CONSTRUCTOR

        /// <summary>
        /// Leaves the view null; it can be set afterwards through VIEW_OBJ_ADD_DISCLAIMER_TEXT.
        /// </summary>
        public PresenterAddDisclaimerText()
        {
            m_objViewAddDisclaimer = null;
            m_objMailresults = null;
            m_objMailBoxInfoDataTable = null;
            m_objHashTable = null;
        }
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// To Intialize Instances
        /// </summary>
        public PresenterAddDisclaimerText(View.UserControls.AddDisclaimerText p_objViewAddDisclaimer)
        {
            // Only used in the log line if the assignment below throws.
            String m_strMethodName = "PresenterAddSignature";
            m_objViewAddDisclaimer = null;
            m_objMailresults = null;
            m_objMailBoxInfoDataTable = null;
            m_objHashTable = null;
            try
            {
                m_objViewAddDisclaimer = p_objViewAddDisclaimer;
            }
            catch (Exception EOBJ)
            {
                // The parts are joined with no separators, so the class name, method name and
                // message run together in the log.
                Common.Common.m_objLogger.Error(CLASS_NAME + m_strMethodName + EOBJ.Message + EOBJ.StackTrace + "\n");
            }
        }
        #endregion

        #region METHODS

        #region EXPOSED METHODS

        /// <summary>
        /// ADD DISCLAIMER TO USE.
        /// </summary>
        /// <param name="p_strRoleName"></param>
        /// <param name="f_strHTMLString"></param>
        internal Boolean AddDisclaimerToUser(String p_strRoleName, String f_strHTMLString)
        {
            String m_strMethodName = "AddDisclaimerToUser";
            Boolean m_blnOK=false;
            try
            {
               // The result of the model call is passed through; any exception there is logged
               // and returned as false.
               if(Common.Common.m_objModelForOffice365.AddDisclaimer(p_strRoleName,f_strHTMLString))
               {
                   // The model's own answer is returned unchanged: true only when AddDisclaimer
                   // reports success.
                   m_blnOK=true;
               }
               else
               {
                   m_blnOK=false;
               }
            }
            catch (System.Exception EOBJ)
            {
                // A thrown exception and a plain false from the model both reach the caller as
                // false; only the log tells them apart.
                Common.Common.m_objLogger.Error(CLASS_NAME + m_strMethodName + EOBJ.Message + EOBJ.StackTrace);
                m_blnOK= false;
            }
            return m_blnOK;
        }

        /// <summary>
        /// To Convert RTF to HTML.
        /// </summary>
        /// <param name="m_strRTFDiclaimerText"></param>
        internal string ConvertRTFTextToHTML(string m_strRTFDiclaimerText)
        {
            String m_strMethodName = "ConvertRTFTextToHTML";
            // Starts empty, so a failed conversion gives the caller string.Empty rather than null.
            string m_strHTMLString = string.Empty;
            MarkupConverter.MarkupConverter m_objMarkupConverter = null;
            try
            {
                m_objMarkupConverter = new MarkupConverter.MarkupConverter();
                // Whatever ConvertRtfToHtml returns is passed back as it is, with nothing cleaned
                // up afterwards.
                m_strHTMLString=m_objMarkupConverter.ConvertRtfToHtml(m_strRTFDiclaimerText);
            }
            catch (Exception EOBJ)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + m_strMethodName + EOBJ.Message + EOBJ.StackTrace);
            }
            finally
            {
                // Only the reference is dropped here; the converter is not disposed.
                m_objMarkupConverter = null;
            }
            return m_strHTMLString;
        }

        #endregion
        #endregion
    }
}
