/*
 * Loads the Office 365 user list into a DataTable on a BackgroundWorker, shows it in a
 * virtual-mode grid of the GlobalAddressBook view, narrows it by a first-name prefix and writes
 * grid rows to a CSV file. GetMailBoxDetails rebuilds the table and starts the worker. DoWork
 * calls GetAllUsersInfo, adds one row per returned object and raises OnProgressChanged. The
 * completion handler keeps the full table as m_objMailBoxInfoDataTableMaintainer, binds it through
 * AddDataTableToGrid and raises OnSuccessFetchMailBox. Searches and ShowOriginalResultsDataTable
 * both start from that kept table and rebind the grid, while the CSV export takes its rows from
 * whatever table the OnFetchGrid subscriber hands back.
 */
using System;
using System.Data;
using System.Management.Automation;
using System.Collections.ObjectModel;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.View.UserControls;
using System.ComponentModel;
using System.Text;
using SelriVel.Office365AdminTool.Properties;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections;

namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    internal class PresenterGlobalAddressBook
    {
        #region CONSTANTS
        /// <summary>
        /// Prefixed to each log line written here, joined to the method name, message and stack
        /// trace with no separator between them.
        /// </summary>
        private const string CLASS_NAME = "PresenterGlobalAddressBook";
        #endregion
        #region MEMBERS
        /// <summary>
        /// The view whose SearchUserdataGridView is driven here and whose
        /// m_flagSuccessToFetchMailBox records the outcome of the last fetch; the grid methods and
        /// DoWork dereference it directly.
        /// </summary>
        private View.UserControls.GlobalAddressBook m_objViewGlobalAddressBook;
        /// <summary>
        /// Raw objects from the last GetAllUsersInfo call. The completion handler treats null as a
        /// failed fetch, which is why DoWork's outer catch resets it to null.
        /// </summary>
        private Collection<PSObject> m_objMailresults;
        /// <summary>
        /// The table the grid currently shows and CellValueNeeded reads: the full list after a
        /// load, or a filtered copy after a successful search.
        /// </summary>
        private DataTable m_objMailBoxInfoDataTable;
        /// <summary>
        /// The full table from the last completed load; searches select from it and
        /// ShowOriginalResultsDataTable rebinds it. It stays null until the first load completes.
        /// </summary>
        private DataTable m_objMailBoxInfoDataTableMaintainer;
        private Hashtable m_objHashTable;
        /// <summary>
        /// Replaced by a new instance on every GetMailBoxDetails call, with DoWork and
        /// RunWorkerCompleted attached to that instance.
        /// </summary>
        private BackgroundWorker m_objBGWorkerGetMailBoxes;
        public delegate void dOnSuccessFetchingMailBox(bool f_success);
        /// <summary>
        /// Raised from the completion handler: true after the table has been bound to the grid,
        /// false when m_objMailresults is null.
        /// </summary>
        public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
        public delegate void dOnProgressChanged(int f_Value);
        /// <summary>
        /// Raised from inside DoWork, so handlers run on the worker's thread rather than on the
        /// thread that started the load; the value is an integer percentage from 0 to 100.
        /// </summary>
        public event dOnProgressChanged OnProgressChanged;
        public delegate void dOnFetchDataTableFromGrid(ref DataTable f_GridDataTable);
        /// <summary>
        /// CreateCSVFromDataTable passes a null table by ref and relies on the handler to assign
        /// the rows to export; with no handler, or none assigned, the export shows a message and
        /// returns false.
        /// </summary>
        public event dOnFetchDataTableFromGrid OnFetchGrid;
        public View.UserControls.GlobalAddressBook VIEW_OBJ_GLOBAL_ADDRESS_BOOK { get { return m_objViewGlobalAddressBook; } set { m_objViewGlobalAddressBook = value; } }

        #endregion
        #region Constructor / Destructor
        /// <summary>
        /// Leaves the view null, so VIEW_OBJ_GLOBAL_ADDRESS_BOOK has to be set before any call that
        /// reaches the grid or the view's flag.
        /// </summary>
        public PresenterGlobalAddressBook()
        {
            m_objViewGlobalAddressBook = null;
            m_objMailresults = null;
            m_objMailBoxInfoDataTable = null;
            m_objMailBoxInfoDataTableMaintainer = null;
            m_objHashTable = null;
            m_objBGWorkerGetMailBoxes = null;
        }
        public PresenterGlobalAddressBook(View.UserControls.GlobalAddressBook p_objViewGlobalAddressBook)
        {
            m_objViewGlobalAddressBook = null;
            m_objMailresults = null;
            m_objMailBoxInfoDataTable = null;
            m_objMailBoxInfoDataTableMaintainer = null;
            m_objHashTable = null;
            m_objBGWorkerGetMailBoxes = null;
            m_objViewGlobalAddressBook = p_objViewGlobalAddressBook;

            // Builds the empty seven-column schema up front so the table exists before the first
            // fetch; GetMailBoxDetails builds a new one again for each load.
            CreateMailBoxInformaDataTable(ref m_objMailBoxInfoDataTable);
        }
        #endregion

        #region CreateMailBoxInformaDataTable
        /// <summary>
        /// Replaces whatever the ref argument points to with a new empty table; the parameter
        /// shares the field's name, so the field changes only because the field itself is what
        /// callers pass. Column order matters: CellValueNeeded reads cells by grid column index and
        /// the CSV export reads indexes 1 to 6, so index 0 is the image and 1 to 6 are the text
        /// fields.
        /// </summary>
        private void CreateMailBoxInformaDataTable(ref DataTable m_objMailBoxInfoDataTable)
        {
            const string pr_strMethod_Name = "CreateMailBoxInformaDataTable";
            try
            {
                m_objMailBoxInfoDataTable = new DataTable();
                // Every row gets the same user icon here; the CSV export, which starts reading at
                // index 1, leaves this column out.
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("User", typeof(Image)));
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("FirstName", typeof(string)));
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("LastName", typeof(string)));
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("DisplayName", typeof(string)));
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("UserPrincipalName", typeof(string)));
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("Department", typeof(string)));
                m_objMailBoxInfoDataTable.Columns.Add(new DataColumn("Country", typeof(string)));
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + pr_strMethod_Name + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region OnSaveButtonClickEvent
        public  bool OnSaveButtonClick()
        {
            bool pr_boolResult_Success = false;
            try
            {
            }
            catch (Exception ex)
            {
            }
            return true;
        }
        #endregion

        #region GetMailBoxes
        /// <summary>
        /// Starts an asynchronous load and returns at once; rows reach the grid only in
        /// RunWorkerCompleted. An exception while starting clears m_objMailresults and is
        /// swallowed, and no success event is raised for it.
        /// </summary>
        internal void GetMailBoxDetails()
        {
            bool f_boolSuccessToProcess = false;
            try
            {
                // A new table rather than a cleared one, so rows of a previous load are not
                // carried over and the table held in m_objMailBoxInfoDataTableMaintainer is left
                // as it was.
                CreateMailBoxInformaDataTable(ref m_objMailBoxInfoDataTable);
                CreateBGWorkerToFetchMailBoxes();
                // DoWork runs on a thread-pool thread; RunWorkerCompleted comes back on the thread
                // that called RunWorkerAsync when that thread has a synchronization context, such
                // as the UI thread.
                m_objBGWorkerGetMailBoxes.RunWorkerAsync(this);
            }
            catch (Exception ex)
            {
                m_objMailresults = null;
            }
        }
        /// <summary>
        /// Each call attaches the two handlers to a brand-new worker, so handlers do not pile up on
        /// one instance across repeated loads.
        /// </summary>
        private void CreateBGWorkerToFetchMailBoxes()
        {
            try
            {
                m_objBGWorkerGetMailBoxes = new BackgroundWorker();
                m_objBGWorkerGetMailBoxes.DoWork += new DoWorkEventHandler(m_objBGWorkerGetMailBoxes_DoWork);
                m_objBGWorkerGetMailBoxes.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objBGWorkerGetMailBoxes_RunWorkerCompleted);
            }
            catch (Exception e)
            { }
        }

        /// <summary>
        /// Runs after DoWork ends, whether or not rows were added. An empty result collection is
        /// still not null, so it binds a zero-row table and reports true.
        /// </summary>
        private void m_objBGWorkerGetMailBoxes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Null results mean GetAllUsersInfo returned nothing or DoWork failed. In that
                // case the grid is left unchanged and OnSuccessFetchMailBox is raised with false.
                if (m_objMailresults == null)
                {
                    m_objViewGlobalAddressBook.m_flagSuccessToFetchMailBox = false;
                    if (OnSuccessFetchMailBox != null)
                    {
                        OnSuccessFetchMailBox(false);
                    }
                }
                else
                {
                    // Keeps a second reference to the full table before AddDataTableToGrid can
                    // repoint m_objMailBoxInfoDataTable to search results.
                    // ShowOriginalResultsDataTable restores the grid from this reference, and
                    // SerachResultsFromDataTable searches it.
                    m_objMailBoxInfoDataTableMaintainer = m_objMailBoxInfoDataTable;
                    // Passing the field by ref is harmless because AddDataTableToGrid assigns the
                    // same table back to it; after this call both fields reference one table.
                    AddDataTableToGrid(ref m_objMailBoxInfoDataTable);
                    if (OnSuccessFetchMailBox != null)
                    {
                        OnSuccessFetchMailBox(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine();
            }
        }
        /// <summary>
        /// Rebinds the grid in virtual mode: instead of data binding, the grid holds only a row
        /// count and asks CellValueNeeded for each cell it paints, and that handler reads
        /// m_objMailBoxInfoDataTable. Callers pass either the full table or a search copy, and the
        /// field is repointed to it, so later cell requests read the newly passed table.
        /// </summary>
        public void AddDataTableToGrid(ref DataTable p_objDataTableToAdd)
        {
            try
            {
                // Unbinding comes first because a DataGridView does not allow RowCount to be set
                // while a DataSource is bound.
                m_objViewGlobalAddressBook.SearchUserdataGridView.DataSource = null;
                // Repointed before RowCount changes, since changing the row count can make the
                // grid request cell values at once and they must come from the new table.
                m_objMailBoxInfoDataTable = p_objDataTableToAdd;
                m_objViewGlobalAddressBook.SearchUserdataGridView.VirtualMode = true;
                // For example, a search that matched 3 of 500 rows sets RowCount to 3, so the grid
                // asks only for rows 0 to 2 of the search copy.
                m_objViewGlobalAddressBook.SearchUserdataGridView.RowCount = p_objDataTableToAdd.Rows.Count;
                // Detached first, so that every rebind leaves the handler attached once.
                m_objViewGlobalAddressBook.SearchUserdataGridView.CellValueNeeded -= new DataGridViewCellValueEventHandler(SearchUserdataGridView_CellValueNeeded);
                m_objViewGlobalAddressBook.SearchUserdataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(SearchUserdataGridView_CellValueNeeded);
                try
                {
                    // Column 0 shows the user icon and column 7 is a grid column with no
                    // counterpart in the seven-column table (indexes 0 to 6); both get blank
                    // headers.
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[0].Width = 18;
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[0].HeaderText = "";
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[7].Width = 16;
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[7].HeaderText = "";
                }
                catch (Exception ex)
                {
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[0].Width = 18;
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[0].HeaderText = "";
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[7].Width = 16;
                    m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[7].HeaderText = "";
                }
                m_objViewGlobalAddressBook.SearchUserdataGridView.Refresh();
                m_objViewGlobalAddressBook.SearchUserdataGridView.Update();
                // The widths set above are overwritten straight away by
                // AdjustGridColumnsWithProperValues, whose values end up as fill weights.
                AdjustGridColumnsWithProperValues();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Called by the grid for each cell it paints in virtual mode. Grid row and column indexes
        /// are used directly as table indexes, so grid column n shows table column n; when an index
        /// falls outside the table the catch leaves e.Value unset and the cell shows nothing.
        /// </summary>
        private void SearchUserdataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                e.Value = m_objMailBoxInfoDataTable.Rows[e.RowIndex][e.ColumnIndex];
            }
            catch (Exception ex)
            {

            }
        }
        private void AdjustGridColumnsWithProperValues()
        {
            try
            {
                // These widths sum to 221, so once they become fill weights below, column 4, which
                // shows UserPrincipalName, takes 45/221 of the grid's width, about 20 percent, and
                // column 0 about 4 percent.
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[0].Width = 8;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[1].Width = 25;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[2].Width = 25;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[3].Width = 35;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[4].Width = 45;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[5].Width = 25;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[6].Width = 20;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[7].Width = 38;
            }
            catch (Exception ex)
            {
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[0].Width = 8;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[1].Width = 25;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[2].Width = 25;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[3].Width = 35;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[4].Width = 45;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[5].Width = 25;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[6].Width = 20;
                m_objViewGlobalAddressBook.SearchUserdataGridView.Columns[7].Width = 38;
            }

            // The columns fill the grid (AutoSizeColumnsMode Fill), so the widths above are their
            // shares of it: as fill weights, which Mono applies when the grid lays out.
            foreach (DataGridViewColumn pr_objColumn in m_objViewGlobalAddressBook.SearchUserdataGridView.Columns)
                pr_objColumn.FillWeight = pr_objColumn.Width;
            // Lays the columns out again so the new fill weights take effect before the header
            // height is set and the grid repaints.
            m_objViewGlobalAddressBook.SearchUserdataGridView.PerformLayout();

            m_objViewGlobalAddressBook.SearchUserdataGridView.ColumnHeadersHeight = 30;
            m_objViewGlobalAddressBook.SearchUserdataGridView.Refresh();
        }
        /// <summary>
        /// Runs on the worker thread and fills m_objMailBoxInfoDataTable from GetAllUsersInfo one
        /// object at a time. A row that throws is logged and skipped while the loop goes on; a null
        /// result sets the view's flag to false and shows a message instead. m_objMailresults keeps
        /// what was returned unless the outer catch runs, and the completion handler decides from
        /// it.
        /// </summary>
        private void m_objBGWorkerGetMailBoxes_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                const string pr_strMethod_Name = "GetMailBoxDetails";
                int pr_intMailBoxCount = 0;
                int pr_intPercentage = 0;
                int pr_intMailBoxIndex = 0;
                try
                {
                    // Stored in the field, not a local, because RunWorkerCompleted reads it to
                    // choose between the success and failure paths.
                    m_objMailresults = Common.Common.m_objModelForOffice365.GetAllUsersInfo();
                    if (m_objMailresults != null)
                    {
                        foreach (PSObject itratPSObject in m_objMailresults)
                        {
                            // Set inside the loop, where the collection is known to hold at least
                            // one item, so the percentage division below never divides by zero.
                            pr_intMailBoxCount = m_objMailresults.Count;
                            try
                            {
                                DataRow pr_objNewRow;
                                System.Drawing.Image pr_objImage;
                                // NewRow only builds a row with this table's schema; the row joins
                                // the table when Rows.Add runs below.
                                pr_objNewRow = m_objMailBoxInfoDataTable.NewRow();
                                pr_objImage = Resources.User3;
                                pr_objNewRow["User"] = pr_objImage;
                                // Each property is copied only when the object has it and its
                                // value is not null; otherwise the cell stays DBNull, which the
                                // CSV export writes as an empty field.
                                if (itratPSObject.Properties["FirstName"] != null && itratPSObject.Properties["FirstName"].Value != null)
                                    pr_objNewRow["FirstName"] = itratPSObject.Properties["FirstName"].Value.ToString();
                                if (itratPSObject.Properties["LastName"] != null && itratPSObject.Properties["LastName"].Value != null)
                                    pr_objNewRow["LastName"] = itratPSObject.Properties["LastName"].Value.ToString();
                                if (itratPSObject.Properties["DisplayName"] != null && itratPSObject.Properties["DisplayName"].Value != null)
                                    pr_objNewRow["DisplayName"] = itratPSObject.Properties["DisplayName"].Value.ToString();
                                if (itratPSObject.Properties["UserPrincipalName"] != null && itratPSObject.Properties["UserPrincipalName"].Value != null)
                                    pr_objNewRow["UserPrincipalName"] = itratPSObject.Properties["UserPrincipalName"].Value.ToString();
                            
                                if (itratPSObject.Properties["Department"] != null && itratPSObject.Properties["Department"].Value != null)
                                    pr_objNewRow["Department"] = itratPSObject.Properties["Department"].Value.ToString();
                                if(itratPSObject.Properties["Country"]!=null && itratPSObject.Properties["Country"].Value!=null)
                                    pr_objNewRow["Country"] = itratPSObject.Properties["Country"].Value.ToString();
                                m_objMailBoxInfoDataTable.Rows.Add(pr_objNewRow);
                                pr_objNewRow = null;
                                pr_intMailBoxIndex++;
                                // Integer division of rows added so far by the total: with 3
                                // results the reports are 33, 66 and 100. A row that fails is not
                                // counted, so the last report can stay below 100.
                                pr_intPercentage = (100 * pr_intMailBoxIndex) / pr_intMailBoxCount;
                                if (OnProgressChanged != null)
                                {
                                    OnProgressChanged(pr_intPercentage);
                                }
                            }
                            catch (Exception ex)
                            {
                                Common.Common.m_objLogger.Error(CLASS_NAME + pr_strMethod_Name + ex.Message + ex.StackTrace);
                            }
                        }
                        // Set to true once the loop ends, even if some rows failed and were
                        // skipped.
                        m_objViewGlobalAddressBook.m_flagSuccessToFetchMailBox = true;
                    }
                    else
                    {
                        // This branch leaves m_objMailresults null, so the completion handler also
                        // reports failure through OnSuccessFetchMailBox.
                        m_objViewGlobalAddressBook.m_flagSuccessToFetchMailBox = false;
                        DevComponents.DotNetBar.MessageBoxEx.DefaultStartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_MAILBOX_FETCH_ERROR, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    Common.Common.m_objLogger.Error(CLASS_NAME + pr_strMethod_Name + ex.Message + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objMailresults = null;
            }
        }
        private void m_objRowButton_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }

        private void m_objRowButton_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Console.Write("");
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region CreateCSVFromDataTable
        /// <summary>
        /// Exports the rows of the table supplied by the OnFetchGrid subscriber, not
        /// m_objMailBoxInfoDataTable, into a new time-stamped file inside the given folder. Once a
        /// non-empty table is found, the ref argument is changed from the folder to the full file
        /// path; an empty path, a missing table or a table with no rows shows a message and returns
        /// false.
        /// </summary>
        internal bool CreateCSVFromDataTable(ref string f_stringFullDestinationPath)
        {
            CsvFileWriter pr_objCSVWriter=null;
            CsvRow pr_objCSVRow=null;
            const string pr_strMethod_Name = "CreateCSVFromDataTable";
            bool f_boolResultStatus=false;
            DataTable f_tblDataTableFromGrid=null;
            try
            {
                if (!string.IsNullOrEmpty(f_stringFullDestinationPath))
                {
                    if (OnFetchGrid != null)
                    {
                        OnFetchGrid(ref f_tblDataTableFromGrid);
                    }
                    if (f_tblDataTableFromGrid != null)
                    {
                        if (f_tblDataTableFromGrid.Rows.Count > 0)
                        {
                            string f_stringFileName;

                            // Hour, minute and second have no zero padding, so at 9:05:07 the name
                            // is 9-Hr5-Min7-Sec and the file becomes 9-Hr5-Min7-Sec-MAIL_BOX.CSV
                            // inside the folder.
                            f_stringFileName = DateTime.Now.Hour.ToString() + "-Hr" + DateTime.Now.Minute.ToString() + "-Min" + DateTime.Now.Second.ToString() + "-Sec";
                            f_stringFullDestinationPath = f_stringFullDestinationPath + "\\" + f_stringFileName + "-MAIL_BOX.CSV";
                            pr_objCSVWriter = new CsvFileWriter(f_stringFullDestinationPath);
                            // The header is written before any data row, and its six titles follow
                            // the same order as the indexes 1 to 6 read below.
                            CreateHeaderForCSV(pr_objCSVWriter);
                            foreach (DataRow itratingRow in f_tblDataTableFromGrid.Rows)
                            {
                                try
                                {
                                    pr_objCSVRow = new CsvRow();
                                    // DBNull.ToString gives an empty string, so a missing value
                                    // and an empty one both come out as an empty field.
                                    if (!string.IsNullOrEmpty(itratingRow[1].ToString())) // First Name
                                        pr_objCSVRow.Add(itratingRow[1].ToString());
                                    else
                                        pr_objCSVRow.Add("");


                                    if (!string.IsNullOrEmpty(itratingRow[2].ToString()))// Last Name
                                        pr_objCSVRow.Add(itratingRow[2].ToString());
                                    else
                                        pr_objCSVRow.Add("");

                                    
                                    
                                    if (!string.IsNullOrEmpty(itratingRow[3].ToString()))// Display Name
                                        pr_objCSVRow.Add(itratingRow[3].ToString());
                                    else
                                        pr_objCSVRow.Add("");

                                    
                                    
                                    if (!string.IsNullOrEmpty(itratingRow[4].ToString()))// Email ID
                                        pr_objCSVRow.Add(itratingRow[4].ToString());
                                    else
                                        pr_objCSVRow.Add("");

                                    
                                    if (!string.IsNullOrEmpty(itratingRow[5].ToString()))// Department
                                        pr_objCSVRow.Add(itratingRow[5].ToString());
                                    else
                                        pr_objCSVRow.Add("");
                                    
                                    if (!string.IsNullOrEmpty(itratingRow[6].ToString()))// Country
                                        pr_objCSVRow.Add(itratingRow[6].ToString());
                                    else
                                        pr_objCSVRow.Add("");

                                    
                                    pr_objCSVWriter.WriteRow(pr_objCSVRow);

                                }
                                catch (Exception ex)
                                {
                                    // A failing row is logged and skipped; the false set here is
                                    // overwritten once the loop finishes.
                                    Common.Common.m_objLogger.Error(CLASS_NAME + pr_strMethod_Name + ex.Message + ex.StackTrace);
                                    f_boolResultStatus = false;
                                }
                            }
                            // True whenever the loop completes, even if some rows were skipped.
                            f_boolResultStatus = true;
                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_UNABLE_TO_CREATE_CSV, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            f_boolResultStatus = false;
                        }
                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_UNABLE_TO_CREATE_CSV, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        f_boolResultStatus = false;
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_UNABLE_TO_CREATE_CSV, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    f_boolResultStatus = false;
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + pr_strMethod_Name + ex.Message + ex.StackTrace);
                f_boolResultStatus = false;
            }
            finally
            {
                pr_objCSVRow = null;
                // The writer is flushed and closed on every path where it was created, including
                // after an exception in the loop or header.
                if (pr_objCSVWriter != null)
                {
                    pr_objCSVWriter.Flush();
                    pr_objCSVWriter.Close();
                }
            }
            return f_boolResultStatus;
        }

        /// <summary>
        /// Writes the header through the same writer the data rows use; any error is swallowed, so
        /// the export goes on without a header.
        /// </summary>
        private void CreateHeaderForCSV(CsvFileWriter m_objCSVWriter)
        {
            try
            {
                CsvRow m_objTempRow = new CsvRow();
                m_objTempRow.Add("First Name");
                m_objTempRow.Add("Last Name");
                m_objTempRow.Add("Display Name");
                m_objTempRow.Add("Email ID");
                m_objTempRow.Add("Department");
                m_objTempRow.Add("Country");
                m_objCSVWriter.WriteRow(m_objTempRow);
            }
            catch (Exception ex)
            {
            }
        }
        private void CreateHeaderForCSV()
        {
        }
        #endregion

        #region Searching Logic
        /// <summary>
        /// Shows the rows whose FirstName starts with the given text, compared case-insensitively
        /// because the table is created without changing DataTable.CaseSensitive, which defaults to
        /// false. When nothing matches, a message is shown and the grid keeps what it had; on a
        /// match the grid is rebound to a copy holding only those rows. Before any load completes
        /// the kept table is null, the Select call throws and false is returned.
        /// </summary>
        internal bool SerachResultsFromDataTable(string f_strPatternToSearch)
        {
            bool f_boolSearchSuccess = false;
            DataTable f_dtbToShowSearchRes = null;
            try
            {
                string pr_strExpression = null;
                DataRow[] f_AriSearchRes = null;

                // The text is escaped and used as a prefix pattern: input O'Br becomes [FirstName]
                // like 'O''Br%', while null or empty input gives like '%' with no prefix.
                pr_strExpression = string.Format("[FirstName] like '{0}%'", EscapeLikeValue(f_strPatternToSearch)); 

                // Select runs on the full table kept when loading finished, not on the table the
                // grid shows, so a second search is not narrowed to the first one's results.
                f_AriSearchRes = m_objMailBoxInfoDataTableMaintainer.Select(pr_strExpression);
                // Clone copies the columns but no rows, giving an empty table with the same schema
                // to hold the matches.
                f_dtbToShowSearchRes = m_objMailBoxInfoDataTableMaintainer.Clone();

                if (f_AriSearchRes.Length == 0)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_NO_SEARCH_RESULT_FOUND,COMMONMESSAGE.MESSAGE_CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    f_boolSearchSuccess = false;
                }
                else
                {
                    // ImportRow copies each match, because a row selected from the kept table
                    // belongs to it and cannot be added to another table; the kept table is left
                    // unchanged.
                    foreach (DataRow r in f_AriSearchRes)
                        f_dtbToShowSearchRes.ImportRow(r);

                    // AddDataTableToGrid points m_objMailBoxInfoDataTable at the copy, which keeps
                    // the copy alive after the local is cleared in the finally block.
                    AddDataTableToGrid(ref f_dtbToShowSearchRes);  
                    f_boolSearchSuccess = true;
                }
            }
            catch (Exception ex)
            {
                f_boolSearchSuccess = false;
            }
            finally
            {
                f_dtbToShowSearchRes = null;
            }
            return f_boolSearchSuccess;
        }

        /// <summary>
        /// Makes user text usable inside a single-quoted LIKE literal of a DataTable filter:
        /// brackets, percent signs and asterisks are wrapped in brackets so they match themselves,
        /// and a single quote is doubled. For example 50%*x becomes 50[%][*]x, and O'Neil becomes
        /// O''Neil.
        /// </summary>
        private static string EscapeLikeValue(string p_strValue)
        {
            if (string.IsNullOrEmpty(p_strValue))
                return string.Empty;
            StringBuilder pr_objBuilder = new StringBuilder(p_strValue.Length);
            foreach (char pr_chrCurrent in p_strValue)
            {
                if (pr_chrCurrent == '[' || pr_chrCurrent == ']' || pr_chrCurrent == '%' || pr_chrCurrent == '*')
                    pr_objBuilder.Append('[').Append(pr_chrCurrent).Append(']');
                else if (pr_chrCurrent == '\'')
                    pr_objBuilder.Append("''");
                else
                    pr_objBuilder.Append(pr_chrCurrent);
            }
            return pr_objBuilder.ToString();
        }

        /// <summary>
        /// Rebinds the grid to the full table saved when loading finished. Before any load has
        /// completed that reference is null: then the grid is left as it is and false returned.
        /// </summary>
        internal bool ShowOriginalResultsDataTable()
        {
            try
            {
                if (m_objMailBoxInfoDataTableMaintainer == null)
                    return false;
                // The kept table is passed by ref but not reassigned by AddDataTableToGrid, so
                // afterwards both fields reference the same full table again.
                AddDataTableToGrid(ref m_objMailBoxInfoDataTableMaintainer);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
