/*
 * Loads every mailbox from the shared Office 365 model on a BackgroundWorker and shows them in a
 * virtual-mode grid. For each mailbox, DoWork looks up its statistics and builds a row of five
 * columns: image, full name, email, quota and last logon. It reports progress through events as it
 * goes. On completion the filled table becomes both the shown table and the saved full list.
 * Searches filter the saved list by name prefix, and ShowOriginalResultsDataTable puts it back.
 * CSV export asks a subscriber for the grid's table through OnFetchGrid. A search or restore works
 * only after a fetch has completed.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using System.Management.Automation;
using DevComponents.DotNetBar;
using System.ComponentModel;
using SelriVel.Office365AdminTool.Properties;

namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    internal class PresenterListMailBoxUserControl
    {
        #region VARIABLES
        /// <summary>
        /// Put at the front of the log lines written by this class.
        /// </summary>
        private String CLASS_NAME = "PresenterListMailBoxUserControl";
        private View.UserControls.ListMailBoxUserControl m_objViewListMailBoxUserControl = null;
        /// <summary>
        /// A new worker is built on each GetMailBoxDetails call, so each worker has its handlers
        /// attached exactly once.
        /// </summary>
        private BackgroundWorker m_objBGWorkerGetMailBoxes = null;
        /// <summary>
        /// Raw result of GetAllMailBoxes. When it is null after DoWork, the completion handler
        /// leaves the grid untouched.
        /// </summary>
        private Collection<PSObject> m_objMailresults = null;
        /// <summary>
        /// The table the grid shows. CellValueNeeded reads from it, and AddDataTableToGrid replaces
        /// it on each load, search or restore.
        /// </summary>
        private DataTable m_objMailBoxInfoDataTable = null;
        private DataTable m_objSearchInfoDataTable = null;
        /// <summary>
        /// The full, unfiltered mailbox list saved on completion. It is null until the first fetch
        /// succeeds.
        /// </summary>
        private DataTable m_objSearchInfoDataTableReultMaintainer = null;
        public delegate void dOnSuccessFetchingMailBox(bool f_success);
        public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
        public delegate void dOnFailToFetchMailBox(bool f_success);
        /// <summary>
        /// DoWork raises this with true when the mailbox query returns a collection, and with false
        /// when it returns null or throws.
        /// </summary>
        public event dOnFailToFetchMailBox OnFailToFetchMailBox;
        public delegate void dOnProgressChanged(int f_Value);
        /// <summary>
        /// Raised from the worker thread with a whole percentage from 0 to 100.
        /// </summary>
        public event dOnProgressChanged OnProgressChanged;
        public delegate void dOnFetchDataTableFromGrid(ref DataTable f_GridDataTable);
        /// <summary>
        /// The subscriber must assign the ref table. CreateCSVFromDataTable exports whatever table
        /// it receives.
        /// </summary>
        public event dOnFetchDataTableFromGrid OnFetchGrid;
        /// <summary>
        /// Used to re-invoke UpDateDataGridWithUserInformation on the grid's UI thread.
        /// </summary>
        public delegate void dOnUpdateDataGridWithUesr(Common.Common.MailBoxInFormationMaintainer p_objUserToAdd);
        private int rowInEdit;
        private DataRow customerInEdit;
        #endregion

        #region DEFAULT_CONSTRUCTOR

        public PresenterListMailBoxUserControl()
        {
            m_objViewListMailBoxUserControl = null;
            m_objBGWorkerGetMailBoxes = null;
            m_objMailresults = null;
            m_objMailBoxInfoDataTable = null;
            m_objSearchInfoDataTable = null;
            m_objSearchInfoDataTableReultMaintainer = null;
            rowInEdit = -1;
        }
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// To Intialize Instances
        /// </summary>
        public PresenterListMailBoxUserControl(View.UserControls.ListMailBoxUserControl p_objViewListMailBoxUserControl)
        {
            m_objViewListMailBoxUserControl = null;
            m_objBGWorkerGetMailBoxes = null;
            m_objMailresults = null;
            m_objMailBoxInfoDataTable = null;
            m_objSearchInfoDataTable = null;
            m_objSearchInfoDataTableReultMaintainer = null;
            rowInEdit = -1;
            m_objViewListMailBoxUserControl = p_objViewListMailBoxUserControl;
            // Gives the presenter an empty five-column table before any fetch runs, so the shown
            // table is never null.
            this.CreateMailBoxInformaDataTable(ref this.m_objMailBoxInfoDataTable);
        }



        /// <summary>
        /// To Initiate the values to the Data Table
        /// </summary>
        /// <param name="m_objMailBoxInfoDataTable"></param>
        private void CreateMailBoxInformaDataTable(ref DataTable m_objMailBoxInfoDataTable)
        {
            try
            {
                // Builds a new table and replaces the caller's reference. The column order here
                // sets the indices 0 to 4 that DoWork, the CSV export and CellValueNeeded use.
                m_objMailBoxInfoDataTable = new DataTable();
                m_objMailBoxInfoDataTable.Columns.Add("Image", typeof(Image));
                m_objMailBoxInfoDataTable.Columns.Add("Full Name", typeof(String));
                m_objMailBoxInfoDataTable.Columns.Add("Email Address", typeof(String));
                m_objMailBoxInfoDataTable.Columns.Add("User Quota", typeof(String));
                m_objMailBoxInfoDataTable.Columns.Add("Last Log In", typeof(String));
            }
            catch (System.Exception expObj)
            {

            }
        }
        #endregion

        #region METHODS
        public void ProcessDataTableForSearch(ref DataTable p_objSearchDataTable, String p_strSearch)
        {
            // The caller's table is cleared first, so it ends up null if building the new one
            // fails, and empty with the grid's columns otherwise.
            p_objSearchDataTable = null;
            try
            {
                CreateMailBoxInformaDataTable(ref p_objSearchDataTable);
            }
            catch (System.Exception expObj)
            {

            }
        }

        /// <summary>
        /// Public Method uesd to update grid while loading in BG
        /// </summary>
        /// <param name="p_objUserToAdd"></param>
        public void UpDateDataGridWithUserInformation(Common.Common.MailBoxInFormationMaintainer p_objUserToAdd)
        {
            Image m_objRowHeaderImage = null;
            try
            {
                // Can be called from any thread. Off the UI thread, it calls itself again through
                // Invoke on the grid's thread and returns, so Rows.Add only runs on the UI thread.
                if (m_objViewListMailBoxUserControl.SearchUserdataGridView.InvokeRequired)
                {
                    m_objViewListMailBoxUserControl.SearchUserdataGridView.Invoke(new dOnUpdateDataGridWithUesr(this.UpDateDataGridWithUserInformation), p_objUserToAdd);
                    return;
                }
                m_objRowHeaderImage = Resources.Person;
                // Values go in column order (image, name, address, quota, last logon) straight
                // into the grid's rows, not into the DataTable.
                m_objViewListMailBoxUserControl.SearchUserdataGridView.Rows.Add(m_objRowHeaderImage, p_objUserToAdd.FULL_NAME_MAILBOX, p_objUserToAdd.EMAIL_ADDRESS, p_objUserToAdd.USER_QUOTA, p_objUserToAdd.LAST_LOG_ON_TIME);
            }
            catch (System.Exception expObj)
            {

            }
        }

        /// <summary>
        /// To Fetch MailBox Details
        /// </summary>
        internal Boolean GetMailBoxDetails()
        {
            Boolean m_blnSucceess = false;
            try
            {
                CreateBGWorkerToFetchMailBoxes();
                // Returns as soon as the worker has started. Whether the fetch worked is only
                // known later, through OnSuccessFetchMailBox and OnFailToFetchMailBox.
                m_objBGWorkerGetMailBoxes.RunWorkerAsync(this);
                m_blnSucceess = true;
            }
            catch (System.Exception expObj)
            {

            }
            return m_blnSucceess;
        }

        /// <summary>
        /// To Create A Background Worker to Fetch MailBox Information
        /// in Async and don't hanlde the UI thread.
        /// </summary>
        private void CreateBGWorkerToFetchMailBoxes()
        {
            try
            {
                m_objBGWorkerGetMailBoxes = new BackgroundWorker();
                // DoWork runs on a pool thread. When the worker is started from the UI thread,
                // RunWorkerCompleted is raised back on that thread.
                m_objBGWorkerGetMailBoxes.DoWork += new DoWorkEventHandler(m_objBGWorkerGetMailBoxes_DoWork);
                m_objBGWorkerGetMailBoxes.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBGWorkerGetMailBoxes_RunWorkerCompleted);
            }
            catch (System.Exception eO)
            {

            }
        }

        /// <summary>
        /// Invoked after the BG Execution has Completed
        /// </summary>
        private void m_objBGWorkerGetMailBoxes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Null here means the query failed or returned nothing. In that case the grid and
                // the saved list keep their old tables and no success event fires.
                if (m_objMailresults == null)
                {
                    return;
                }
                else
                {

                    // The completed table is kept as the unfiltered copy that searches filter and
                    // that ShowOriginalResultsDataTable brings back after a search.
                    m_objSearchInfoDataTableReultMaintainer = this.m_objMailBoxInfoDataTable;
                    // After this both fields point to the same table object. Searches only read it
                    // and build clones, so the saved list is not changed by a search.
                    this.AddDataTableToGrid(ref this.m_objMailBoxInfoDataTable);
                    if (OnSuccessFetchMailBox != null)
                    {
                        OnSuccessFetchMailBox(true);
                    }
                }
            }
            catch (System.Exception EOBJ)
            {
                // An exception here is swallowed, and OnSuccessFetchMailBox is not raised.
                Console.WriteLine();
            }

        }

        /// <summary>
        /// To Fetch MailBox Information in BG
        /// </summary>
        private void m_objBGWorkerGetMailBoxes_DoWork(object sender, DoWorkEventArgs e)
        {

            Common.Common.MailBoxInFormationMaintainer m_objMailBoxInfoMaintainer = null;
            Int32 m_intTotalRowCount = 0;
            Int32 m_Calc = 0;
            Int32 m_intProcessedRow = 0;
            Collection<PSObject> m_objMailboxStatisics = null;
            DataRow m_objMailBoxTableRow = null;
            PSObject m_objMailboxStatistics = null;
            Image m_objRowHeaderImage = null;
            String m_strMailBoxTempValue = null;
            try
            {
                //MAIL BOX INFORMATION.
                this.CreateMailBoxInformaDataTable(ref this.m_objMailBoxInfoDataTable);
                // The table rebuilt just above replaces the shown one at the start of the fetch.
                // The query itself runs on the worker thread.
                m_objMailresults = Common.Common.m_objModelForOffice365.GetAllMailBoxes();

                if (m_objMailresults != null)
                {
                    // Fired with true before any row is built, as soon as the query returns a
                    // collection.
                    if (OnFailToFetchMailBox != null)
                        OnFailToFetchMailBox(true);
                    foreach (PSObject eachMailBox in m_objMailresults)
                    {
                        // Set inside the loop, but always to the same count. Because the loop body
                        // only runs when the collection has items, the divisor below is never
                        // zero.
                        m_intTotalRowCount = m_objMailresults.Count;
                        // Each mailbox has its own try. An exception skips that mailbox's row and
                        // its progress step, and the loop goes on to the next one.
                        try
                        {
                            //FOR EVERY MAILBOX.
                            //GET MAIL BOX INFORMATION FOR EACH USER.
                            m_objMailboxStatisics = Common.Common.m_objModelForOffice365.GetStatisicsInformationForMailBox(
                                                        eachMailBox.Properties["Name"].Value.ToString());

                            // Statistics are looked up by the mailbox's Name, and only the first
                            // returned object is used. A null result skips the mailbox without a
                            // row or a progress step.
                            if (m_objMailboxStatisics != null)
                            {
                                m_objMailBoxTableRow = m_objMailBoxInfoDataTable.NewRow();
                                //FETCHING ALL INFORMATION.
                                m_objMailboxStatistics = m_objMailboxStatisics[0];

                                //Create Instance for Maintaining MailBox Information
                                m_objMailBoxInfoMaintainer = new Common.Common.MailBoxInFormationMaintainer();

                                //Image Icon
                                m_objRowHeaderImage = Resources.User3;
                                // Column 0 holds the row icon.
                                m_objMailBoxTableRow[0] = m_objRowHeaderImage;

                                //MailBoxInformation
                                //MailBox Full Name?Alias
                                if (eachMailBox.Properties["DisplayName"].Value != null)
                                    m_objMailBoxInfoMaintainer.FULL_NAME_MAILBOX = eachMailBox.Properties["DisplayName"].Value.ToString();
                                else
                                    m_objMailBoxInfoMaintainer.FULL_NAME_MAILBOX = "";
                                // A missing DisplayName is stored as an empty string, so the cell
                                // is never DBNull.
                                m_objMailBoxTableRow[1] = m_objMailBoxInfoMaintainer.FULL_NAME_MAILBOX;

                                //PrimarySMTPAddress
                                if (eachMailBox.Properties["PrimarySmtpAddress"].Value != null)
                                    m_objMailBoxInfoMaintainer.EMAIL_ADDRESS = eachMailBox.Properties["PrimarySmtpAddress"].Value.ToString();
                                else
                                    m_objMailBoxInfoMaintainer.EMAIL_ADDRESS = "";
                                // Same null handling as the name, for column 2.
                                m_objMailBoxTableRow[2] = m_objMailBoxInfoMaintainer.EMAIL_ADDRESS;

                                //UserQuota=TotalItemSize
                                if (m_objMailboxStatistics.Properties["TotalItemSize"].Value != null)
                                {
                                    m_strMailBoxTempValue = m_objMailboxStatistics.Properties["TotalItemSize"].Value.ToString();
                                    // Keeps only the text before the first "(". For example, "1.5
                                    // GB (1,610,612,736 bytes)" becomes "1.5 GB " with its
                                    // trailing space kept.
                                    if (m_strMailBoxTempValue.IndexOf("(") >= 0)
                                        m_strMailBoxTempValue = m_strMailBoxTempValue.Substring(0, m_strMailBoxTempValue.IndexOf("("));
                                    m_objMailBoxInfoMaintainer.USER_QUOTA = m_strMailBoxTempValue;
                                }

                                //TotalItemSize/ProhibitSendQuota
                                if (eachMailBox.Properties["ProhibitSendQuota"].Value != null)
                                {
                                    m_strMailBoxTempValue = eachMailBox.Properties["ProhibitSendQuota"].Value.ToString();
                                    if (m_strMailBoxTempValue.IndexOf("(") >= 0)
                                        m_strMailBoxTempValue = m_strMailBoxTempValue.Substring(0, m_strMailBoxTempValue.IndexOf("("));
                                    // Adds the send limit after a slash. With the sizes above and
                                    // a limit of "50 GB (53,687,091,200 bytes)", the cell reads
                                    // "1.5 GB /50 GB ".
                                    m_objMailBoxInfoMaintainer.USER_QUOTA = m_objMailBoxInfoMaintainer.USER_QUOTA + "/" + m_strMailBoxTempValue;
                                }
                                m_objMailBoxTableRow[3] = m_objMailBoxInfoMaintainer.USER_QUOTA;

                                //LastLogonTime
                                // A mailbox never logged on to has no time, and its cell stays empty.
                                if (m_objMailboxStatistics.Properties["LastLogonTime"].Value != null)
                                {
                                    // The cast expects a DateTime. A value of any other type
                                    // throws, and the inner catch drops the whole row.
                                    m_objMailBoxInfoMaintainer.LAST_LOG_ON_TIME = (DateTime)m_objMailboxStatistics.Properties["LastLogonTime"].Value;
                                    m_objMailBoxTableRow[4] = m_objMailBoxInfoMaintainer.LAST_LOG_ON_TIME;
                                }

                                //ADD ROW TO DATATABLE.
                                m_objMailBoxInfoDataTable.Rows.Add(m_objMailBoxTableRow);
                                // The row only reaches the table once all its cells are filled.
                                m_objMailBoxTableRow = null;

                                //CALCULATE PERCENTAGE COMPLETION FOR PROGRESS BAR
                                m_intProcessedRow = m_intProcessedRow + 1;
                                // Uses integer division. For example, 3 of 7 mailboxes gives 300 /
                                // 7 = 42. The value only reaches 100 if every mailbox produced a
                                // row.
                                m_Calc = (100 * m_intProcessedRow) / m_intTotalRowCount;

                                //UPDATE PROGRESS BAR USING EVENT TIGGERING.
                                if (OnProgressChanged != null)
                                {
                                    // Raised on the worker thread, so a subscriber that updates
                                    // controls must marshal to the UI thread itself.
                                    OnProgressChanged(m_Calc);
                                }
                            }
                        }
                        catch (System.Exception expObj)
                        {

                        }
                        finally
                        {
                            m_objMailBoxInfoMaintainer = null;
                        }
                    }
                }
                else
                {
                    // A null collection reports failure and jumps progress to 100. The completion
                    // handler then returns, because m_objMailresults is null.
                    if (OnFailToFetchMailBox != null)
                        OnFailToFetchMailBox(false);
                    if (OnProgressChanged != null)
                        OnProgressChanged(100);
                }
            }
            catch (System.Exception expObj)
            {
                // A failed query is told as the else branch above tells it, and completion
                // shows no list.
                m_objMailresults = null;
                if (OnFailToFetchMailBox != null)
                    OnFailToFetchMailBox(false);
                if (OnProgressChanged != null)
                    OnProgressChanged(100);
            }
        }

        /// <summary>
        /// Method to create header in CSV FILE
        /// </summary>
        /// <param name="m_objCSVWriter"></param>
        private void CreateHeaderForCSV(CsvFileWriter m_objCSVWriter)
        {
            // Writes three header cells, matching the three values written for each row. The icon
            // and last logon columns are not exported.
            CsvRow m_objCSVRow;
            try
            {
                m_objCSVRow = new CsvRow();
                m_objCSVRow.Add("Full Name");
                m_objCSVRow.Add("Email Address");
                m_objCSVRow.Add("User Quota");
                m_objCSVWriter.WriteRow(m_objCSVRow);
                m_objCSVWriter.Flush();
            }
            catch (System.Exception EOBJ)
            {
                // Exceptions stop here. The writer is flushed and closed by the caller's finally
                // block.
                m_objCSVRow = null;
            }
        }
        /// <summary>
        /// To CReate CSV FIle with Data Table Information.
        /// </summary>
        /// <param name="f_stringFullDestinationPath"></param>
        internal Boolean CreateCSVFromDataTable(ref String f_stringFullDestinationPath)
        {
            CsvFileWriter m_objCSVWriter = null;
            CsvRow m_objCSVRow = null;
            String m_strMethodName = "CreateCSVFromDataTable";
            Boolean m_blnCSV = false;
            DataTable m_objGridDataTable = null;
            try
            {
                // An empty or null folder path shows the message and writes nothing.
                if (!string.IsNullOrEmpty(f_stringFullDestinationPath))
                {
                    if (OnFetchGrid != null)
                    {
                        // If there is no subscriber, or the subscriber leaves the table null, the
                        // export stops with the same message.
                        OnFetchGrid(ref m_objGridDataTable);
                    }
                    if (m_objGridDataTable != null)
                    {
                        if (m_objGridDataTable.Rows.Count > 0)
                        {
                            // The file name is built from the current time only. At 14:05:09 it
                            // gives "14-Hr5-Min9-Sec". The date is not part of it, so two exports
                            // in the same second get the same name.
                            String m_strMailBoxFileName = System.DateTime.Now.Hour + "-Hr" + System.DateTime.Now.Minute + "-Min" + System.DateTime.Now.Second + "-Sec";
                            // The ref parameter is changed to the full file path, so the caller
                            // can see where the file was written.
                            f_stringFullDestinationPath = f_stringFullDestinationPath + "\\" + m_strMailBoxFileName + "-MAIL_BOX.CSV";
                            m_objCSVWriter = new CsvFileWriter(f_stringFullDestinationPath);
                            //CREATE HEADER FOR CSV
                            CreateHeaderForCSV(m_objCSVWriter);
                            foreach (DataRow eachItem in m_objGridDataTable.Rows)
                            {
                                //WRITE EACH USER INFORMATION TO CSV
                                try
                                {
                                    m_objCSVRow = new CsvRow();
                                    // Indices 1 to 3 are the name, address and quota. A DBNull
                                    // cell becomes an empty string.
                                    m_objCSVRow.Add(eachItem[1].ToString());
                                    m_objCSVRow.Add(eachItem[2].ToString());
                                    m_objCSVRow.Add(eachItem[3].ToString());
                                    m_objCSVWriter.WriteRow(m_objCSVRow);
                                }
                                catch (System.Exception EOBJ)
                                {
                                    // A row that fails to write is logged and skipped. The method
                                    // still returns true once the loop ends.
                                    Common.Common.m_objLogger.Error(CLASS_NAME + m_strMethodName + EOBJ.Message + EOBJ.StackTrace);
                                    m_blnCSV = false;
                                }
                            }
                            m_blnCSV = true;
                        }
                        else
                        {
                            MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_UNABLE_TO_CREATE_CSV, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_blnCSV = false;
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_UNABLE_TO_CREATE_CSV, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_blnCSV = false;
                    }
                }
                else
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_UNABLE_TO_CREATE_CSV, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_blnCSV = false;
                }
            }
            catch (System.Exception EOBJ)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + m_strMethodName + EOBJ.Message + EOBJ.StackTrace);
                m_blnCSV = false;
            }
            finally
            {
                m_objCSVRow = null;
                // Flushes and closes the file on every path where the writer was created,
                // including after an exception.
                if (m_objCSVWriter != null)
                {
                    m_objCSVWriter.Flush();
                    m_objCSVWriter.Close();
                }
            }
            return m_blnCSV;
        }
        /// <summary>
        /// To search in the DATA TABLE
        /// </summary>
        /// <param name="f_strPatternToSearch"></param>
        internal Boolean SerachResultsFromDataTable(String f_strPatternToSearch)
        {
            Boolean m_blnResult = false;
            DataTable m_objSearchTable = null;
            String m_strFilter = null;
            DataRow[] m_objRow = null;
            try
            {
                // A prefix match on Full Name, so "jo" matches every name starting with "jo". A
                // null pattern escapes to null and becomes "like '%'", which matches every row.
                m_strFilter = string.Format("[Full Name] like '{0}%'", EscapeFilterValue(f_strPatternToSearch));
                // The full list saved on completion is searched, not the table shown, so a second
                // search is not narrowed to the first one's results.
                m_objRow = m_objSearchInfoDataTableReultMaintainer.Select(m_strFilter);
                // Clone copies the columns only, so only the matching rows end up in the new
                // table.
                m_objSearchTable = m_objSearchInfoDataTableReultMaintainer.Clone();
                //COPY IT TO THE NEW TABLE
                if (m_objRow.Length == 0)
                {
                    // With no match, an error box is shown and the grid keeps the table it had.
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_NO_SEARCH_RESULT_FOUND, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_blnResult = false;
                }
                else
                {
                    foreach (DataRow eachRow in m_objRow)
                    {
                        // ImportRow copies each matching row's values into the clone, so the saved
                        // list itself is not changed.
                        m_objSearchTable.ImportRow(eachRow);
                    }
                    // This replaces the current table with the filtered one; the full list stays
                    // in the copy saved on completion.
                    this.AddDataTableToGrid(ref m_objSearchTable);
                    m_blnResult = true;
                }
            }
            catch (System.Exception EOBJ)
            {
                m_blnResult = false;
            }
            finally
            {
                m_objSearchTable = null;
            }
            return m_blnResult;
        }

        /// <summary>
        /// To escape a value for use inside a LIKE filter expression.
        /// </summary>
        /// <param name="p_strValue"></param>
        private static String EscapeFilterValue(String p_strValue)
        {
            // Null is passed through; string.Format then inserts nothing in its place.
            if (p_strValue == null)
            {
                return null;
            }
            StringBuilder m_objBuilder = new StringBuilder(p_strValue.Length);
            foreach (char eachChar in p_strValue)
            {
                // In DataColumn expressions, '*' and '%' are wildcards, and brackets escape a
                // character. Wrapping each of these four characters in brackets makes them
                // literal. For example, "50%" becomes "50[%]".
                if (eachChar == '*' || eachChar == '%' || eachChar == '[' || eachChar == ']')
                {
                    m_objBuilder.Append('[').Append(eachChar).Append(']');
                }
                else if (eachChar == '\'')
                {
                    // A single quote ends the quoted literal, so it is doubled. For example,
                    // "O'Neil" becomes "O''Neil".
                    m_objBuilder.Append("''");
                }
                else
                {
                    m_objBuilder.Append(eachChar);
                }
            }
            return m_objBuilder.ToString();
        }

        /// <summary>
        /// To Revert Back to the Original state of the mailbox.
        /// </summary>
        internal Boolean ShowOriginalResultsDataTable()
        {
            try
            {
                // Before the first fetch completes there is no full list: the grid stays as it is.
                if (m_objSearchInfoDataTableReultMaintainer == null)
                    return false;
                // The saved full table becomes the shown table again, and the virtual grid
                // repaints from it.
                this.AddDataTableToGrid(ref this.m_objSearchInfoDataTableReultMaintainer);
            }
            catch (System.Exception EOBJ)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Public Method to ADD MailBox information to the grid after performing requied Action
        /// </summary>
        /// <param name="p_objDataTableToAdd"></param>
        public void AddDataTableToGrid(ref DataTable p_objDataTableToAdd)
        {
            try
            {
                // The data source is cleared because the grid is filled through virtual mode and
                // CellValueNeeded, not by binding.
                m_objViewListMailBoxUserControl.SearchUserdataGridView.DataSource = null;
                // From here on the shown table is the one CellValueNeeded reads from.
                this.m_objMailBoxInfoDataTable = p_objDataTableToAdd;
                m_objViewListMailBoxUserControl.SearchUserdataGridView.VirtualMode = true;
                // Only the row count is set here. The cell values are fetched one by one, on
                // demand, through CellValueNeeded.
                m_objViewListMailBoxUserControl.SearchUserdataGridView.RowCount = p_objDataTableToAdd.Rows.Count;
                // Detached first, so that after several loads or searches the handler is attached
                // once and each cell is looked up once.
                m_objViewListMailBoxUserControl.SearchUserdataGridView.CellValueNeeded
                    -= new DataGridViewCellValueEventHandler(SearchUserdataGridView_CellValueNeeded);
                m_objViewListMailBoxUserControl.SearchUserdataGridView.CellValueNeeded
                    += new DataGridViewCellValueEventHandler(SearchUserdataGridView_CellValueNeeded);
                try
                {
                    // Column 0 holds the icon, so it is kept narrow and has no header text.
                    m_objViewListMailBoxUserControl.SearchUserdataGridView.Columns[0].Width = 18;
                    m_objViewListMailBoxUserControl.SearchUserdataGridView.Columns[0].HeaderText = "";
                }
                catch (System.Exception EOBJ)
                {
                    m_objViewListMailBoxUserControl.SearchUserdataGridView.Columns[0].Width = 18;
                    m_objViewListMailBoxUserControl.SearchUserdataGridView.Columns[0].HeaderText = "";
                }
                // Redrawn from the new table: a search with as many rows as the last one leaves
                // the row count as it was, which by itself repaints nothing.
                m_objViewListMailBoxUserControl.SearchUserdataGridView.Refresh();
            }
            catch (System.Exception EOBJ)
            {
            }
        }
        
        /// <summary>
        /// Method to ADD VALUE
        /// </summary>
        private void SearchUserdataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid's row and column indices map straight onto the shown table, so the
                // grid's columns must keep the same order as the table's. A bad index or a null
                // table leaves the cell empty, because the exception is swallowed.
                e.Value = m_objMailBoxInfoDataTable.Rows[e.RowIndex][e.ColumnIndex];
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
    }
}
