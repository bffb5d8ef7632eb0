/*
 * Adds external contacts through a shared model object, either one at a time or in bulk from a CSV
 * file. UpdateUser sends a single entry to the model and passes the returned message to
 * ClearEntries subscribers. ReadCSVFromPath loads the source file into a three-column DataTable
 * through CreateColumnsForDataStore and TransferCSVToTable. It then turns each row into an entry,
 * raises UserAdded, sends the entry to the model, and writes the contact name and status to a
 * time-stamped status CSV. The path of that status file stays in f_stringPassWordCSVPath after the
 * run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using log4net;
using static SelriVel.WindowPowerShellCMDLetManager.CommonMember;



namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    class PresenterAddExternalContact
    {

        #region CLASS_VARIABLES
        /// <summary>
        /// Raised once per CSV row, before that row goes to the model, with the row's contact name;
        /// the name is null when the first field was empty.
        /// </summary>
        public delegate void OnUserAdded(string m_strUserToBeAdded);
         public event OnUserAdded UserAdded;

        public delegate void OnUpdatePassWordTextBox(string m_strUserToBeAdded);
        public  event OnUpdatePassWordTextBox UpdatePassInTextBox;

        public delegate void OnSingleUserAddedSuccess(string m_strUserToBeAdded);
        /// <summary>
        /// Raised only by UpdateUser, with whatever text the model returned, and only when the
        /// model call did not throw.
        /// </summary>
        public event OnSingleUserAddedSuccess ClearEntries;
        
        private const string CLASS_NAME="PresenterAddExternalContact";
        private SelriVel.Office365AdminTool.View.UserControls.AddExternalContact m_objViewAddExternalContact;

        /// <summary>
        /// Reset to empty at the start of each ReadCSVFromPath and set before the source is read.
        /// It therefore holds the status file path even when the run returns false for an empty
        /// source, and stays empty only if building the path fails.
        /// </summary>
        public string f_stringPassWordCSVPath;

        public SelriVel.Office365AdminTool.View.UserControls.AddExternalContact VIEW_OBJ_ADD_NEW_USER_TO_GDL
        {
            get { return m_objViewAddExternalContact; }
            set { m_objViewAddExternalContact = value; }
        }
        #endregion


        #region CLASS_CONSTUCTOR
        public PresenterAddExternalContact()
        {
            m_objViewAddExternalContact = null;
            f_stringPassWordCSVPath = string.Empty;
        }
        public PresenterAddExternalContact(SelriVel.Office365AdminTool.View.UserControls.AddExternalContact p_objAddExternalContact)
        {
            // Fields are reset before the assignment, so a failure inside the try leaves a null
            // view and an empty path rather than stale values.
            m_objViewAddExternalContact = null;
            f_stringPassWordCSVPath = string.Empty;
            string m_strFunctionName = "PresenterAddNewUserToGDL";
            try
            {
                m_objViewAddExternalContact = p_objAddExternalContact;
            }
            catch (Exception e)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + m_strFunctionName + e.Message + e.StackTrace + "\n");
            }
        }
        #endregion

        #region BLOCK_METHODS

        /// <summary>
        /// <name> UpdateUser </name>
        /// <param> objUserDetails to be updated </param>
        /// </summary>
        internal void UpdateUser(AddExternalUserInfoMaintatiner userEntry)
        {
            string m_strFunctionName = "UpdateUser";
            string m_strMessage = string.Empty;
            

            try
            {
                // The single-argument model call handles one contact; if it throws, ClearEntries
                // is not raised and the error is only logged.
                m_strMessage = Common.Common.m_objModelForOffice365.UpdateUser(userEntry);
                if (ClearEntries  !=null)
                {
                    ClearEntries(m_strMessage);
                }
            }
            catch (Exception e)
            {
                 Common.Common.m_objLogger.Error(CLASS_NAME + m_strFunctionName + e.Message + e.StackTrace + "\n");
            }
            
        }

        /// <summary>
        /// <name> ReadCSVFromPath </name>
        /// <param> m_stringFullDestinationPath </param>
        /// <desc> This function Treverse through Destination CSV File and generates UserPrincipleName And Password </desc>
        /// </summary>
        internal bool ReadCSVFromPath(ref string f_stringFullDestinationPath)
        {

            // Becomes true only after every row has been handled without an exception escaping to
            // the catch below.
            bool m_boolReturn = false;
           


            AddExternalUserInfoMaintatiner userEntry=null;
            System.Data.OleDb.OleDbDataAdapter m_objOleDbDataAdapter = null;
            System.Data.DataTable m_objDataTable = null;

            f_stringPassWordCSVPath = "";
            CsvFileWriter m_objCSVWriter = null;

            string m_strCreatedUserPrincipalName = string.Empty;
            string m_strContactStatus = string.Empty;

            

            try
            {
                string m_stringFileName;

                {
                    // Example: a run at 9:05:07 gives "9-Hr5-Min7-Sec- EXTERNAL_USER_STATUS.CSV";
                    // parts are not zero-padded, so two runs within the same second produce the
                    // same path.
                    m_stringFileName = DateTime.Now.Hour.ToString() + "-Hr" + DateTime.Now.Minute.ToString() + "-Min" + DateTime.Now.Second.ToString() + "-Sec";
                    f_stringPassWordCSVPath = Application.StartupPath;
                    f_stringPassWordCSVPath = f_stringPassWordCSVPath + "\\" + m_stringFileName + "- EXTERNAL_USER_STATUS.CSV";
                    m_objCSVWriter = new CsvFileWriter(f_stringPassWordCSVPath);
                }


                string m_stringSource;

                m_stringSource = f_stringFullDestinationPath;

                if (m_objDataTable == null)
                    m_objDataTable = new System.Data.DataTable();
                m_objDataTable.Rows.Clear();
                // Columns must exist before the transfer, because each parsed line is assigned as
                // a whole ItemArray against these three columns.
                CreateColumnsForDataStore(ref m_objDataTable);
                TransferCSVToTable(ref m_objDataTable, m_stringSource);


                // IFF CSV File does not contain any Value or in corrent CSV File give return false
                if (m_objDataTable.Rows.Count == 0)
                {
                    return false;
                }
                
                // Every line of the source becomes a row, including a first header line if the
                // file has one.
                foreach (System.Data.DataRow dr in m_objDataTable.Rows)
                {
                      if (dr != null)
                     {
                         userEntry = new AddExternalUserInfoMaintatiner();

                        // An empty or missing field leaves the matching entry property as the
                        // entry type's default; a line with fewer than three fields yields DBNull,
                        // whose ToString is empty.
                        if(!string.IsNullOrEmpty(dr[0].ToString()))
                         {
                            userEntry.USER_NAME = dr[0].ToString();
                         }
                         
                         if (!string.IsNullOrEmpty(dr[1].ToString()))
                         {
                            userEntry.USER_EMAIL_ID = dr[1].ToString();
                         }
                        
                         if (!string.IsNullOrEmpty(dr[2].ToString()))
                            userEntry.USER_ALTERNATIVE_NAME = dr[2].ToString();

                         if (UserAdded != null)
                         {
                             UserAdded(userEntry.USER_NAME); /*Raise Event For incrementing Progress Bar */
                         }
                         
                        // Each CSV row uses the two-argument overload; a non-empty return is taken
                        // as the row's status, an empty one as failure.
                        m_strContactStatus= Common.Common.m_objModelForOffice365.UpdateUser(userEntry,true);

                        if (!string.IsNullOrEmpty(m_strContactStatus))
                        {
                            CsvRow m_objCSVRow = new CsvRow();
                            // A row with an empty contact name is still sent to the model, but
                            // neither branch writes it to the status file.
                            if (!string.IsNullOrEmpty(userEntry.USER_NAME))
                            {
                                m_objCSVRow.Add(userEntry.USER_NAME.ToString());

                                m_objCSVRow.Add(m_strContactStatus);
                                m_objCSVWriter.WriteRow(m_objCSVRow);
                                m_objCSVWriter.Flush();
                            }
                        }
                        else
                        {
                            CsvRow m_objCSVRow = new CsvRow();
                            if (!string.IsNullOrEmpty(userEntry.USER_NAME))
                            {
                                m_objCSVRow.Add(userEntry.USER_NAME.ToString());
                                m_objCSVRow.Add(@"Error In Creating User");
                                m_objCSVWriter.WriteRow(m_objCSVRow);
                            }
                            // Only the failure branch is logged, under a name built from the class
                            // and method names.
                            Common.Common.m_objLogger.Error("PresenterAddExternalContactReadCSVFromPathUnable To Create Password For " +userEntry.USER_NAME  + "\n");
                        }



                     
                        // Flushing after every row keeps finished rows in the status file even if
                        // a later row throws and ends the run.
                        m_objCSVWriter.Flush();
                    }                     
                }

                m_boolReturn = true;


            }
            catch (Exception e)
            {
                // Any exception, including one from creating the status file, ends the run with
                // false and is logged.
                Common.Common.m_objLogger.Error(CLASS_NAME + "ReadCSVFromPath" + e.Message + e.StackTrace + "\n");
                m_objOleDbDataAdapter = null;
                m_objDataTable = null;
            }
            finally
            {
                // Runs on every exit, including the early false return for an empty table, so the
                // status file is closed in each case.
                if (m_objCSVWriter != null)
                {
                    m_objCSVWriter.Close();
                }
                m_objCSVWriter = null;
            }

            return m_boolReturn;
            
      }

        ///
        /// <name> CreateColumnsForDataStore </name>
        /// <param> none </param>
        /// <desc>This function is required to create Columns for displaying DataStore</desc>
        ///
      
        private void CreateColumnsForDataStore(ref System.Data.DataTable m_objDataTable)
        {
           
            try
            {
                // Clearing first lets the same table be prepared again, since adding a column name
                // that already exists throws. Any exception here is swallowed, and the transfer
                // then fails on each line instead.
                m_objDataTable.Columns.Clear();
                m_objDataTable.Columns.Add("Contact Name", typeof(System.String));
                m_objDataTable.Columns.Add("Email ID", typeof(System.String));
                m_objDataTable.Columns.Add("Alias", typeof(System.String));
                             

            }
            catch (Exception e)
            {
            }
        }

        ///
        /// <name> TransferCSVToTable </name>
        /// <param> DataTable, File Path </param>
        /// <desc>This function TransferCSVToTable</desc>
        ///
        public static void TransferCSVToTable(ref System.Data.DataTable dt, string filePath)
        { 
            string m_strFunctionName="TransferCSVToTable";
                // A missing or unreadable file throws here, outside the per-line try, so the
                // caller's catch logs it and returns false.
                string[] csvData = System.IO.File.ReadAllLines(filePath);
                string[] col = null;
                string[] rows = null;
                int indexRow = 0;
                foreach (string row in csvData)
                {
                    // Reset for each line, so every line's fields fill the array from index zero.
                    indexRow = 0;
                    try
                    {
                        // Fields are split on every comma outside quotes. A quoted value that
                        // contains a comma stays one field.
                        col = System.Text.RegularExpressions.Regex.Split(row, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                        rows = new string[col.Length];
                        foreach (string csvSplit in col)
                        {
                            string csvTData = csvSplit;
                            // Backslashes and double quotes are removed from every field, wherever
                            // they appear, not only at its ends.
                            if (csvTData.Contains("\\"))
                            {
                                csvTData = csvTData.Replace("\\", string.Empty);
                            }
                            if (csvTData.Contains("\""))
                            {
                                csvTData = csvTData.Replace("\"", "");
                            }
                            rows[indexRow++] = csvTData;
                        }
                        System.Data.DataRow dr = dt.NewRow();
                        // A line with more than three fields makes this assignment throw; the
                        // catch logs it and only that line is skipped.
                        dr.ItemArray = rows;
                        dt.Rows.Add(dr);
                    }
                    catch (Exception e)
                    {
                        Common.Common.m_objLogger.Error(CLASS_NAME + m_strFunctionName + e.Message + e.StackTrace + "\n");
                    }
                }
        }


        #endregion

        
    }
}
