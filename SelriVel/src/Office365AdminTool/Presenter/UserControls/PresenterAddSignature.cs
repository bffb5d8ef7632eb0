/*
 * Fills an RTF signature template with each mailbox user's directory data and applies the results
 * through the shared Office 365 model. GetMailBoxDetails loads users from the model into a
 * six-column DataTable, either every user or only the one matching the signed-in account, and
 * reports progress as a percentage. ProcessStringFormat then runs the template through
 * RTFValueParser once per row, which replaces placeholder words with escaped values and keeps one
 * filled RTF per user principal name in a hashtable. RtfToHtmlConverter converts each stored RTF
 * to HTML and passes it to AddSignatureToUser. The calls must come in that order, because each
 * step reads only what the step before it filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Data;
using SelriVel.Office365AdminTool.Common;
using MarkupConverter;
using System.Collections;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using DevComponents.DotNetBar;
using SelriVel.Office365AdminTool.View.UserControls;
using System.Management.Automation;

namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    /// <summary>
    /// Only the constructor that takes a view creates the table and hashtable; most errors here are
    /// written to the shared logger and swallowed rather than thrown.
    /// </summary>
    class PresenterAddSignature
    {
        #region DECLARATION
            /// <summary>
            /// Prefix for log messages, joined straight to the method name with no separator.
            /// </summary>
            private string CLASS_NAME = null;
            private View.UserControls.AddSignature m_objViewAddSinature;
            /// <summary>
            /// Raw results of the latest fetch, replaced on each GetMailBoxDetails call.
            /// </summary>
            private Collection<PSObject> m_objMailresults;
            /// <summary>
            /// One row per fetched user, cleared at the start of each fetch and read row by row by
            /// ProcessStringFormat.
            /// </summary>
            private DataTable m_objMailBoxInfoDataTable;
            /// <summary>
            /// Maps a user principal name to that user's filled RTF signature; rebuilt by
            /// ProcessStringFormat and read by RtfToHtmlConverter.
            /// </summary>
            private Hashtable m_objHashTable;
           
        #endregion

        #region PROPERTIES

            /// <summary>
            /// GetMailBoxDetails reads FLAG_SINGLE_USER_SELECTED from this view, so a view must be
            /// set before fetching.
            /// </summary>
            public View.UserControls.AddSignature VIEW_OBJ_ADD_SIGNATURE
            {
                get
                {
                    return m_objViewAddSinature;
                }
                set
                {
                    m_objViewAddSinature = value;
                }
            }
        #endregion

        #region EVENTS

            public delegate void dOnSuccessFetchingMailBox(bool f_success);
            /// <summary>
            /// Receives a whole percentage from 0 to 100 after each row is added.
            /// </summary>
            public delegate void dOnProgressChanged(int f_Value);

            public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
            public event dOnProgressChanged OnProgressChanged;
        #endregion

        #region CONSTRUCTORS

            /// <summary>
            /// Leaves the table and hashtable null, so fetching, formatting or converting then
            /// fails on first use and only logs the exception.
            /// </summary>
            public PresenterAddSignature()
            {
                CLASS_NAME = "PresenterAddSignature";
                m_objViewAddSinature = null;
                m_objMailresults = null;
                m_objMailBoxInfoDataTable = null;
                m_objHashTable = null;
            }

            public PresenterAddSignature(View.UserControls.AddSignature p_objViewAddSignature)
            {
                CLASS_NAME = "PresenterAddSignature";
                m_objViewAddSinature = null;
                m_objMailresults = null;
                m_objMailBoxInfoDataTable = null;
                m_objHashTable = null;

                string STR_METHODNAME = "PresenterAddSignature";

                try
                {
                    m_objViewAddSinature = p_objViewAddSignature;

                    // Passed by ref so the field itself receives the new table.
                    CreateMailBoxInformaDataTable(ref m_objMailBoxInfoDataTable);

                    m_objHashTable = new Hashtable();
                }
                catch (Exception objException)
                {
                    Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + objException.Message +
                        objException.StackTrace + "\n");
                }
            }

        #endregion

        #region METHODS

            /// <summary>
            /// The parameter shadows the field. Columns are added without a type, so they hold
            /// strings, and FirstName comes first, which is why row[0] in ProcessStringFormat's log
            /// message is the first name.
            /// </summary>
            private void CreateMailBoxInformaDataTable(ref DataTable m_objMailBoxInfoDataTable)
            {
                string STR_METHODNAME = "CreateMailBoxInformaDataTable";
                try
                {
                    m_objMailBoxInfoDataTable = new DataTable();
                    m_objMailBoxInfoDataTable.Columns.Add("FirstName");
                    m_objMailBoxInfoDataTable.Columns.Add("LastName");
                    m_objMailBoxInfoDataTable.Columns.Add("DisplayName");
                    m_objMailBoxInfoDataTable.Columns.Add("UserPrincipalName");
                    m_objMailBoxInfoDataTable.Columns.Add("Department");
                    m_objMailBoxInfoDataTable.Columns.Add("Country");
                }
                catch (Exception Exception)
                {
                    Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + Exception.Message +
                        Exception.StackTrace);
                }
            }

            /// <summary>
            /// Converts each stored RTF signature to HTML and applies it to that user. The flag is
            /// true only when there was a user and every user got the signature.
            /// </summary>
            public string RtfToHtmlConverter(ref bool p_bSigAppliedSuccess)
            {

                string STR_METHODNAME = "RtfToHtmlConverter";
                string strHTMLString = null;

                try
                {
                    MarkupConverter.MarkupConverter objMarkupConverter = new MarkupConverter.MarkupConverter();
                    // An empty hashtable leaves the flag false and the method returns null.
                    p_bSigAppliedSuccess = m_objHashTable.Count > 0;

                    foreach (DictionaryEntry entry in m_objHashTable)
                    {
                        // Each value is the placeholder-filled RTF that RTFValueParser stored for
                        // that key.
                        strHTMLString = objMarkupConverter.ConvertRtfToHtml(entry.Value.ToString());

                        if (!AddSignatureToUser(entry.Key.ToString(), strHTMLString))
                        {
                            p_bSigAppliedSuccess = false;
                            Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + "Unable To Add Signature" + entry.Key.ToString());
                        }
                    }
                }
                catch (Exception Exception)
                {
                    p_bSigAppliedSuccess = false;
                    Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + Exception.Message +
                        Exception.StackTrace);
                }

                // Holds the HTML of the last entry converted, and Hashtable enumeration order is
                // not defined, so which user's signature comes back is not fixed; after an
                // exception it is the last HTML finished before it.
                return strHTMLString;
            }

            /// <summary>
            /// Returns true whenever the model returned a collection, even if no row matched or was
            /// added; returns false after showing a message when the model returned null, or when
            /// the table is missing.
            /// </summary>
            internal bool GetMailBoxDetails()
            {

                string STR_METHODNAME = "GetMailBoxDetails";
                bool bFlag = false;
                int Count = 0;
                int iProcess = 0;
                int iPercentageCount = 0;
                try
                {
                    try
                    {
                        DataRow dataRow = null;
                        // Cleared first so repeated fetches do not pile up rows.
                        m_objMailBoxInfoDataTable.Rows.Clear();

                        m_objMailresults = Common.Common.m_objModelForOffice365.GetAllUsersInfo();

                        if (m_objMailresults != null)
                        {
                            foreach (PSObject result in m_objMailresults)
                            {
                                // Used as the denominator of the percentage; it is the same value
                                // on every pass.
                                Count = m_objMailresults.Count;
                                try
                                {
                                    // In single-user mode only the first result whose principal
                                    // name matches the model's O365USERNAME, ignoring case, is
                                    // kept.
                                    if (m_objViewAddSinature.FLAG_SINGLE_USER_SELECTED)
                                    {
                                        // A result with no UserPrincipalName value throws here;
                                        // the per-row catch logs it and the scan moves on.
                                        if (result.Properties["UserPrincipalName"].Value.ToString().Equals(Common.Common.m_objModelForOffice365.O365USERNAME.ToString(),
                                                                    StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            dataRow = m_objMailBoxInfoDataTable.NewRow();

                                            // A missing or null property leaves the cell as
                                            // DBNull, whose ToString is empty, so RTFValueParser
                                            // treats it as an empty value.
                                            if (result.Properties["DisplayName"] != null && result.Properties["DisplayName"].Value != null)
                                                dataRow["DisplayName"] = result.Properties["DisplayName"].Value.ToString();
                                            if (result.Properties["FirstName"] != null && result.Properties["FirstName"].Value != null)
                                                dataRow["FirstName"] = result.Properties["FirstName"].Value.ToString();
                                            if (result.Properties["LastName"] != null && result.Properties["LastName"].Value != null)
                                                dataRow["LastName"] = result.Properties["LastName"].Value.ToString();
                                            if (result.Properties["UserPrincipalName"] != null && result.Properties["UserPrincipalName"].Value != null)
                                                dataRow["UserPrincipalName"] = result.Properties["UserPrincipalName"].Value.ToString();
                                            if (result.Properties["Department"] != null && result.Properties["Department"].Value != null)
                                                dataRow["Department"] = result.Properties["Department"].Value.ToString();
                                            if (result.Properties["Country"] != null && result.Properties["Country"].Value != null)
                                                dataRow["Country"] = result.Properties["Country"].Value.ToString();
                                            
                                            m_objMailBoxInfoDataTable.Rows.Add(dataRow);
                                            dataRow = null;
                                            
                                            iProcess = iProcess + 1;
                                            // In single-user mode this one row is the whole
                                            // work, so the bar reports 100 before the scan stops.
                                            iPercentageCount = 100;
                                            if (OnProgressChanged != null)
                                            {
                                                OnProgressChanged(iPercentageCount);
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        dataRow = m_objMailBoxInfoDataTable.NewRow();

                                        if (result.Properties["DisplayName"] != null && result.Properties["DisplayName"].Value != null)
                                            dataRow["DisplayName"] = result.Properties["DisplayName"].Value.ToString();
                                        if (result.Properties["FirstName"] != null && result.Properties["FirstName"].Value != null)
                                            dataRow["FirstName"] = result.Properties["FirstName"].Value.ToString();
                                        if (result.Properties["LastName"] != null && result.Properties["LastName"].Value != null)
                                            dataRow["LastName"] = result.Properties["LastName"].Value.ToString();
                                        if (result.Properties["UserPrincipalName"] != null && result.Properties["UserPrincipalName"].Value != null)
                                            dataRow["UserPrincipalName"] = result.Properties["UserPrincipalName"].Value.ToString();
                                        if (result.Properties["Department"] != null && result.Properties["Department"].Value != null)
                                            dataRow["Department"] = result.Properties["Department"].Value.ToString();
                                        if (result.Properties["Country"] != null && result.Properties["Country"].Value != null)
                                            dataRow["Country"] = result.Properties["Country"].Value.ToString();
                                        
                                        m_objMailBoxInfoDataTable.Rows.Add(dataRow);
                                        dataRow = null;
                                        
                                        iProcess = iProcess + 1;
                                        // Integer percentage of rows done; for example, with Count
                                        // 4 the third row gives 100 * 3 / 4 = 75.
                                        iPercentageCount = 100 * iProcess / Count;
                                        if (OnProgressChanged != null)
                                        {
                                            OnProgressChanged(iPercentageCount);
                                        }
                                    }
                                }
                                catch (Exception objException)
                                {
                                    // A failing result is skipped without a progress event, so the
                                    // last reported value can stay below 100.
                                    Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + objException.Message +
                                        objException.StackTrace);
                                }
                            }
                            bFlag = true;
                        }
                        else
                        {
                            // The model's own error text is shown when it has one; otherwise a
                            // generic fetch message is shown.
                            if (string.IsNullOrEmpty(Common.Common.m_objModelForOffice365.m_strErrorWhileReadingOnlineUser))
                            {
                                MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_MAILBOX_FETCH_ERROR, COMMONMESSAGE.MESSAGE_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBoxEx.Show(Common.Common.m_objModelForOffice365.m_strErrorWhileReadingOnlineUser, COMMONMESSAGE.MESSAGE_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch (Exception Exception)
                    {
                        Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + Exception.Message +
                            Exception.StackTrace);
                    }
                }
                catch (Exception)
                {
                    m_objMailresults = null;
                }
               
                return bFlag;
            }

            /// <summary>
            /// Each row starts from a fresh copy of the unfilled template, so values from one user
            /// never carry into the next; a row that fails is logged and the rest still run.
            /// </summary>
            public void ProcessStringFormat(string p_strRTFTextValue)
            {
                string STR_METHODNAME = "ProcessStringFormatc";
                bool bFlag = false;
                try
                {
                    // Cleared so users from an earlier run do not get signatures again.
                    m_objHashTable.Clear();
                    string strTempRTFValue;
                    foreach (DataRow row in m_objMailBoxInfoDataTable.Rows)
                    {
                        strTempRTFValue = p_strRTFTextValue;
                        bFlag = RTFValueParser(ref strTempRTFValue, row);
                        if (!bFlag)
                        {
                            Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + "Unable To Add" + row[0].ToString());
                        }
                    }
                }
                catch (Exception objException)
                {
                    Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + objException.Message +
                        objException.StackTrace);
                }

            }

            /// <summary>
            /// Makes a directory value literal text inside RTF: backslashes and braces are escaped.
            /// </summary>
            private static string EscapeRtfValue(string p_strValue)
            {
                // Backslashes are doubled first; otherwise the backslashes added before braces
                // would be doubled too. For example, "R&D {EU}" becomes "R&D \{EU\}".
                return p_strValue.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            }

            /// <summary>
            /// Fills the placeholders in the caller's copy of the template from one row and stores
            /// the result under that row's principal name; returns true once it is stored.
            /// </summary>
            private bool RTFValueParser(ref string p_strRTFTextValue, DataRow m_objDataRow)
            {
                string STR_METHODNAME = "RTFValueParser";
                bool bFlag = false;
                try
                {
                    try
                    {
                        // Placeholders are plain literal text inside the RTF, replaced in this
                        // fixed order by values whose backslashes and braces are escaped for RTF.
                        // Later placeholders also match inside values already inserted. For
                        // example, a Department value that contains the word "Country" is itself
                        // replaced by the Country step that follows.
                        if (p_strRTFTextValue.Contains("First Name"))
                        {
                            // An empty first or last name leaves a single space, while the other
                            // fields leave nothing. For example, "First Name Last Name" with
                            // FirstName "Ann" and an empty LastName becomes "Ann" followed by two
                            // spaces.
                            if (!m_objDataRow["FirstName"].ToString().Equals(""))
                                p_strRTFTextValue = p_strRTFTextValue.Replace("First Name", EscapeRtfValue(m_objDataRow["FirstName"].ToString()));
                            else
                                p_strRTFTextValue = p_strRTFTextValue.Replace("First Name", " ");
                        }
                        if (p_strRTFTextValue.Contains("Last Name"))
                        {
                            if (!m_objDataRow["LastName"].ToString().Equals(""))
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Last Name", EscapeRtfValue(m_objDataRow["LastName"].ToString()));
                            else
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Last Name", " ");
                        }
                        if (p_strRTFTextValue.Contains("Display Name"))
                        {
                            if (!m_objDataRow["DisplayName"].ToString().Equals(""))
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Display Name", EscapeRtfValue(m_objDataRow["DisplayName"].ToString()));
                            else
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Display Name", "");
                        }
                        if (p_strRTFTextValue.Contains("Email Id"))
                        {
                            if (!m_objDataRow["UserPrincipalName"].ToString().Equals(""))
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Email Id", EscapeRtfValue(m_objDataRow["UserPrincipalName"].ToString()));
                            else
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Email Id", "");
                        }
                        if (p_strRTFTextValue.Contains("Department"))
                        {
                            if (!m_objDataRow["Department"].ToString().Equals(""))
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Department", EscapeRtfValue(m_objDataRow["Department"].ToString()));
                            else
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Department", "");
                        }
                        if (p_strRTFTextValue.Contains("Country"))
                        {
                            if (!m_objDataRow["Country"].ToString().Equals(""))
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Country", EscapeRtfValue(m_objDataRow["Country"].ToString()));
                            else
                                p_strRTFTextValue = p_strRTFTextValue.Replace("Country", "");
                        }

                    }
                    catch (Exception objException)
                    {
                        Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + objException.Message +
                            objException.StackTrace);
                    }

                    // The presence check uses the cell as a string, while Add stores the cell
                    // value itself as the key.
                    if (!m_objHashTable.Contains(m_objDataRow["UserPrincipalName"].ToString()))
                        m_objHashTable.Add(m_objDataRow["UserPrincipalName"], p_strRTFTextValue);
                    else
                    {
                        string UserEmailKey = m_objDataRow["UserPrincipalName"].ToString();
                        if (!string.IsNullOrEmpty(UserEmailKey))
                        {
                            string strHtmlStringFromHashTable = Convert.ToString(m_objHashTable[UserEmailKey]);
                            // A later row with the same principal name and different text replaces
                            // the stored one, and identical text leaves it as is, so the last row
                            // for a name wins.
                            if (!strHtmlStringFromHashTable.Equals(p_strRTFTextValue))
                            {
                                m_objHashTable.Remove(UserEmailKey);
                                if (!m_objHashTable.Contains(m_objDataRow["UserPrincipalName"].ToString()))
                                {
                                    m_objHashTable.Add(m_objDataRow["UserPrincipalName"], p_strRTFTextValue);
                                }
                            }
                        }
                    }

                    // Reached even when a replacement above threw, in which case the partly filled
                    // RTF was still stored.
                    bFlag = true;
                }
                catch (Exception objException)
                {
                    Common.Common.m_objLogger.Error(CLASS_NAME + STR_METHODNAME + objException.Message +
                        objException.StackTrace);
                }

                return bFlag;
            }

            /// <summary>
            /// Any exception from the model is swallowed and reported as false. The model takes the
            /// HTML first and the address second.
            /// </summary>
            internal bool AddSignatureToUser(string p_UserSMTPEmailID, string f_strHTMLString)
            {
                bool bFlag = false;
                try
                {
                    bFlag = Common.Common.m_objModelForOffice365.AddSignature(f_strHTMLString, p_UserSMTPEmailID);
                }
                catch (Exception)
                {
                }
                return bFlag;
            }

        #endregion

            
    }
}
