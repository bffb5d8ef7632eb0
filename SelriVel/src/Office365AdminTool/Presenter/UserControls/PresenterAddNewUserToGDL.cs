/*
 * Creates Office 365 users in batch from a CSV file and records each outcome in a new CSV file in
 * the application's startup folder. ReadCSVFromPath builds a six-column string table and fills it
 * through TransferCSVToTable. It maps each row's cells by position onto an AddUserInfoMaintatiner
 * and raises UserAdded. It then saves the entry through the shared Office 365 model and writes the
 * principal name with either the returned password or an error text. UpdateUser sends one entry
 * through the same model and passes any non-empty password it gets back to UpdatePassInTextBox.
 */
using System;
using System.Linq;
using SelriVel.Office365AdminTool.View.UserControls;
using System.Data;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using SelriVel.WindowPowerShellCMDLetManager;
using static SelriVel.WindowPowerShellCMDLetManager.CommonMember;
using log4net;
using SelriVel.Office365AdminTool.Common;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;


namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    /// <summary>
    /// This is a presenter class for adding user to GDL.It wil contain method for adding user to
    /// GDL or preparing the csv file for uploaiding the users in batch mode.
    /// </summary>
    #region PresenterAddNewUserToGDL class
    public class PresenterAddNewUserToGDL
    {
        #region delegate/ event
        public delegate void OnUserAdded(string m_strUserToBeAdded);
        /// <summary>
        /// Raised once per CSV row, before that row is saved, with the display name the row
        /// supplied.
        /// </summary>
        public event OnUserAdded UserAdded;
      public delegate void OnUpdatePassWordTextBox(string m_strUserToBeAdded);
      /// <summary>
      /// Raised only by UpdateUser, and only when the model returns a non-empty password.
      /// </summary>
      public event OnUpdatePassWordTextBox UpdatePassInTextBox;
        #endregion

        #region Member variable
        private const string CLASS_NAME = "PresenterAddNewUserToGDL";
        /// <summary>
        /// ReadCSVFromPath resets this field and then sets it to the full path of the result file
        /// it writes, so callers can read it after a batch run to find that file.
        /// </summary>
        public string f_stringPassWordCSVPath ;
        /// <summary>
        /// set/ get the object AddNewUserToGDL obj
        /// </summary>
        private AddNewUserToGDL m_objViewAddNewUserToGDL;
        public AddNewUserToGDL VIEW_OBJ_ADD_NEW_USER_TO_GDL { get { return m_objViewAddNewUserToGDL; } set { m_objViewAddNewUserToGDL = value; } }
        #endregion

        #region CTOR
        public PresenterAddNewUserToGDL()
        {
            this.m_objViewAddNewUserToGDL = null;
            this.f_stringPassWordCSVPath = string.Empty;
            
        }


        public PresenterAddNewUserToGDL(AddNewUserToGDL p_objViewAddNewUserToGDL)
        {
            m_objViewAddNewUserToGDL = null;
            f_stringPassWordCSVPath = string.Empty;
            // Because METHOD_NAME equals CLASS_NAME, a message logged here starts with the class
            // name twice.
            const string METHOD_NAME = CLASS_NAME;
            try
            {
                m_objViewAddNewUserToGDL = p_objViewAddNewUserToGDL;
            }
            catch (Exception exc)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + METHOD_NAME + exc.Message + exc.StackTrace + "\n");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Hands the operation type and entry directly to the shared model. An empty or null
        /// returned password raises no event, and an exception is logged rather than passed to the
        /// caller.
        /// </summary>
        internal void UpdateUser(UserOpertaionType m_UserOperationTypeToPerform, AddUserInfoMaintatiner userEntry)
        {
            const string METHOD_NAME = "UpdateUser";
            string strPassword = string.Empty;
            try
            {
                strPassword = Common.Common.m_objModelForOffice365.UpdateUser(m_UserOperationTypeToPerform, userEntry);
                if (!string.IsNullOrEmpty(strPassword))
                    if (UpdatePassInTextBox != null)
                        UpdatePassInTextBox(strPassword);
            }
            catch (Exception exc)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + METHOD_NAME + exc.Message + exc.StackTrace + "\n");
            }

        }

        /// <summary>
        /// Reads the whole file at once and adds one row per line, the first line included. A line
        /// with more fields than the table has columns makes the ItemArray assignment throw; that
        /// line is logged and skipped, and the remaining lines are still processed.
        /// </summary>
        public static void TransferCSVToTable(ref DataTable dt, string filePath)
        {
            const string METHOD_NAME = "TransferCSVToTable";
            string[] lines = System.IO.File.ReadAllLines(filePath);
            string[] cells = null;
            string[] rowInfo = null;
            int index = 0;
            foreach (string line in lines)
            {
                // The index is reset for each line so that every row's values start at position 0.
                index = 0;
                try
                {
                    // Commas inside a quoted value belong to the value.
                    cells = System.Text.RegularExpressions.Regex.Split(line, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                    rowInfo = new string[cells.Length];
                    foreach (string cell in cells)
                    {
                        string str = cell;
                        // Backslashes and double quotes are removed anywhere in a cell, not only
                        // at its ends, so no stored value contains either character.
                        if (str.Contains("\\"))
                        {
                            str = str.Replace(@"\", string.Empty);
                        }
                        if (str.Contains("\""))
                        {
                            str = str.Replace("\"", "");
                        }
                        rowInfo[index++] = str;
                    }
                    DataRow row = dt.NewRow();
                    row.ItemArray = rowInfo;
                    dt.Rows.Add(row);
                }
                catch (Exception exc)
                {
                    Common.Common.m_objLogger.Error(CLASS_NAME + METHOD_NAME + exc.Message + exc.StackTrace + "\n");
                }
            }

        }


        /// <summary>
        /// Returns false when the file yields no rows or when an exception ends the run. Returns
        /// true once every row has been processed, even if some users failed; those failures appear
        /// only in the result file and the log. The ref argument is only read.
        /// </summary>
        internal bool ReadCSVFromPath(ref string f_stringFullDestinationPath)
        {
            bool isSuccess = false;
            AddUserInfoMaintatiner addUserEntries = null;
            OleDbDataAdapter oleDAdapter = null;
            DataTable dTable = null;
            f_stringPassWordCSVPath = "";//empty object

            CsvFileWriter csv = null;
            string strPathToSave = string.Empty;
            try
            {
                // For a run at 14:05:09 the result file is named 14-Hr5-Min9-Sec-USER_PASS.CSV.
                // The parts are not zero-padded, and two runs at the same clock time produce the
                // same name.
                string fileName = DateTime.Now.Hour + "-Hr" + DateTime.Now.Minute + "-Min" + DateTime.Now.Second + "-Sec";
                f_stringPassWordCSVPath = System.Windows.Forms.Application.StartupPath;
                f_stringPassWordCSVPath = f_stringPassWordCSVPath + "\\" + fileName + "-USER_PASS.CSV";
                // The result file is opened before the input is read, so it exists even when the
                // method returns false. The finally block closes it on every path, including the
                // early return.
                csv = new CsvFileWriter(f_stringPassWordCSVPath);

               
                string filePath = f_stringFullDestinationPath;

                if (dTable == null)
                    dTable = new DataTable();
                dTable.Rows.Clear();
                // The column order defined here is the position contract that the row mapping
                // below depends on.
                CreateColumnsForDataStore(ref dTable);
               
                TransferCSVToTable(ref dTable,filePath);
                if (dTable.Rows.Count == 0)
                {
                    return false;
                }

                foreach (DataRow row in dTable.Rows)
                {
                    if (row != null)
                    {
                        addUserEntries = new AddUserInfoMaintatiner();
                        // Cells 0 through 5 map to first name, last name, display name, principal
                        // name, department and country. An empty cell leaves that property unset.
                        if (!string.IsNullOrEmpty(row[0].ToString()))
                        {
                            addUserEntries.USER_FIRST_NAME = row[0].ToString();
                        }
                        if (!string.IsNullOrEmpty(row[1].ToString()))
                            addUserEntries.USER_LAST_NAME = row[1].ToString();
                        if (!string.IsNullOrEmpty(row[2].ToString()))
                            addUserEntries.USER_DISPLAY_NAME = row[2].ToString();
                        if (!string.IsNullOrEmpty(row[3].ToString()))
                            addUserEntries.USER_PRINCIPAL_NAME = row[3].ToString();
                        if (!string.IsNullOrEmpty(row[4].ToString()))
                            addUserEntries.USER_DEPATMENT = row[4].ToString();
                        if (!string.IsNullOrEmpty(row[5].ToString()))
                            addUserEntries.USER_COUNTRY = row[5].ToString();

                        if (UserAdded != null)
                            UserAdded(addUserEntries.USER_DISPLAY_NAME);
                        // Saves the entry through the same model method that UpdateUser uses, with
                        // the Save operation and an extra true argument.
                        string strPassword = Common.Common.m_objModelForOffice365.UpdateUser(UserOpertaionType.Save,
                                                       addUserEntries, true);
                        if (!string.IsNullOrEmpty(strPassword))
                        {
                            CsvRow row1 = new CsvRow();
                            // In both branches, a row without a principal name writes nothing to
                            // the result file.
                            if (!string.IsNullOrEmpty(addUserEntries.USER_PRINCIPAL_NAME))
                            {
                                row1.Add(addUserEntries.USER_PRINCIPAL_NAME.ToString());
                                row1.Add(strPassword);
                                csv.WriteRow(row1);
                                csv.Flush();
                            }
                        }
                        else
                        {
                            CsvRow row1 = new CsvRow();
                            if (!string.IsNullOrEmpty(addUserEntries.USER_PRINCIPAL_NAME))
                            {
                                row1.Add(addUserEntries.USER_PRINCIPAL_NAME.ToString());
                                row1.Add("Error In Creating User");
                                csv.WriteRow(row1);
                            }
                            Common.Common.m_objLogger.Error(CLASS_NAME + "ReadCSVFromPath" + "Unable To Create Password For " + addUserEntries.USER_PRINCIPAL_NAME + "\n");
                        }
                        // Flushing after every row means results already written reach the file
                        // before the next user is created.
                        csv.Flush();
                    }
                }//end foreach
                isSuccess = true;
                
            }
            catch (Exception exc)
            {
                // An exception inside the loop stops all remaining rows, but rows already written
                // stay in the result file.
                Common.Common.m_objLogger.Error(CLASS_NAME + "ReadCSVFromPath" + exc.Message + exc.StackTrace + "\n");
                oleDAdapter = null;
                dTable = null;
            }
            finally
            {
                if (csv != null)
                    csv.Close();
                csv = null;
            }
            return isSuccess;
        }

        /// <summary>
        /// Clears any existing columns first, so calling it again on the same table does not add
        /// duplicate columns.
        /// </summary>
        private void CreateColumnsForDataStore(ref DataTable m_objDataTable)
        {
            try
            {
                m_objDataTable.Columns.Clear();
                m_objDataTable.Columns.Add("First Name", typeof(string));//0
                m_objDataTable.Columns.Add("Last Name", typeof(string));//1
                m_objDataTable.Columns.Add("Display Name", typeof(string));//2
                m_objDataTable.Columns.Add("Email Id", typeof(string));//3
                m_objDataTable.Columns.Add("Department", typeof(string));//4
                m_objDataTable.Columns.Add("Country", typeof(string));//5
            }
            catch (Exception exc)
            { }
        }





        #endregion
    }//end class
    #endregion
}
