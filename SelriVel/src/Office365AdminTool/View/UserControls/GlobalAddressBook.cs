/*
 * Acts as the view half of a view-presenter pair for the user list. The constructor builds a
 * PresenterGlobalAddressBook around this control and subscribes to its two events. Search,
 * show-all and export clicks are forwarded to the presenter. When the presenter raises
 * OnFetchGrid, this control fills a DataTable from the rows on screen. The presenter's fetch
 * result is passed on through this control's own OnSuccessFetchMailBox event, and the row button
 * hands one user to the add-user view.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using SelriVel.WindowPowerShellCMDLetManager;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    /// <summary>
    /// Lists the tenant's users (Get-MsolUser), searches them by first name, exports the list shown
    /// to CSV and opens a user for update from the row button.
    /// </summary>
    public partial class GlobalAddressBook : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        /// <summary>
        /// Prefix for every log entry; the constructor also uses it as its method name, so those
        /// entries carry it twice.
        /// </summary>
        private const string CLASS_NAME = "GlobalAddressBook";
        /// <summary>
        /// Column of the row button that opens the user for update.
        /// </summary>
        private const int UPDATE_USER_COLUMN_INDEX = 7;
        private PresenterGlobalAddressBook m_objPresenterGlobalAddressBook;
        public bool m_flagSuccessToFetchMailBox = false;
        #endregion

        #region EVENTS
        /// <summary>
        /// Same shape as the presenter's delegate, so the flag can be passed through unchanged.
        /// </summary>
        public delegate void dOnSuccessFetchingMailBox(bool f_success);
        public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
        #endregion

        #region Contructor
        public GlobalAddressBook()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                InitializeComponent();
                lblUserName.Text = Common.Common.SetString();
                this.pnlGrid.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                // Subscribed before the presenter's handler, which has no value for the button column.
                SearchUserdataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(SearchUserdataGridView_CellValueNeeded);
                // Must stay after the CellValueNeeded subscription above; moving it earlier would
                // change which handler runs first.
                m_objPresenterGlobalAddressBook = new PresenterGlobalAddressBook(this);
                m_objPresenterGlobalAddressBook.OnSuccessFetchMailBox += new PresenterGlobalAddressBook.dOnSuccessFetchingMailBox(m_objPresenterGlobalAddressBook_OnSuccessFetchMailBox);
                m_objPresenterGlobalAddressBook.OnFetchGrid += new PresenterGlobalAddressBook.dOnFetchDataTableFromGrid(m_objPresenterGlobalAddressBook_OnFetchGrid);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller still receives the control.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts reading the users in the background; OnSuccessFetchMailBox tells when the grid
        /// holds them.
        /// </summary>
        public void GetMailBoxDetails()
        {
            m_objPresenterGlobalAddressBook.GetMailBoxDetails();
        }
        #endregion

        #region Events from Presenter
        /// <summary>
        /// Relays the presenter's result to whoever listens on this control.
        /// </summary>
        void m_objPresenterGlobalAddressBook_OnSuccessFetchMailBox(bool f_success)
        {
            // With no subscriber the result is dropped without notice.
            if (OnSuccessFetchMailBox != null)
                OnSuccessFetchMailBox(f_success);
        }

        /// <summary>
        /// Hands the presenter the rows the grid shows, in the grid's column order (the icon column
        /// first, without the row button).
        /// </summary>
        void m_objPresenterGlobalAddressBook_OnFetchGrid(ref DataTable f_GridDataTable)
        {
            String strMethodName = "m_objPresenterGlobalAddressBook_OnFetchGrid";
            try
            {
                // Replaces whatever table the caller passed by ref. Seven object-typed columns are
                // built, indexes 0 to 6, so any cell value fits and the button column 7 is left
                // out.
                f_GridDataTable = new DataTable();
                for (int iColumn = 0; iColumn < UPDATE_USER_COLUMN_INDEX; iColumn++)
                    f_GridDataTable.Columns.Add(SearchUserdataGridView.Columns[iColumn].Name, typeof(object));
                foreach (DataGridViewRow objGridRow in SearchUserdataGridView.Rows)
                {
                    DataRow objRow = f_GridDataTable.NewRow();
                    for (int iColumn = 0; iColumn < UPDATE_USER_COLUMN_INDEX; iColumn++)
                        objRow[iColumn] = objGridRow.Cells[iColumn].Value ?? DBNull.Value;
                    f_GridDataTable.Rows.Add(objRow);
                }
            }
            catch (Exception ex)
            {
                // On failure the caller may receive a partly filled table, since the reference was
                // already replaced.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Routed Events
        void btnHome_Click(object sender, EventArgs e)
        {
            // Returns the main form to the cmdlet support view.
            Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty.
            if (string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_SEARCH_STRING_NOT_PROVIDED, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The trimmed text is searched, so "  Ann " looks for "Ann".
            m_objPresenterGlobalAddressBook.SerachResultsFromDataTable(txtSearch.Text.Trim());
        }

        void btnShowAll_Click(object sender, EventArgs e)
        {
            // Clears the box so the text does not suggest a filter once the full list is back.
            txtSearch.Text = string.Empty;
            m_objPresenterGlobalAddressBook.ShowOriginalResultsDataTable();
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnExport_Click";
            try
            {
                // Cancelling the folder dialog ends the export with nothing written.
                if (folderBrowserDialogExport.ShowDialog() != DialogResult.OK)
                    return;
                // The presenter turns the folder into the full path of the file it writes.
                string strPathToSave = folderBrowserDialogExport.SelectedPath;
                // A success message with the written path appears only on true; on false nothing
                // is shown here.
                if (m_objPresenterGlobalAddressBook.CreateCSVFromDataTable(ref strPathToSave))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_CSV_CREATED_SUCCESSFULLY + "\n" + strPathToSave, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }

        void SearchUserdataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only the button column is answered here; other columns are left for other handlers.
            if (e.ColumnIndex == UPDATE_USER_COLUMN_INDEX)
                e.Value = colUpdateUser.Image;
        }

        /// <summary>
        /// The row button opens the add-user screen for that user, in update mode.
        /// </summary>
        void SearchUserdataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            String strMethodName = "SearchUserdataGridView_CellClick";
            try
            {
                // Header clicks have row index -1 and clicks off the button column are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex != UPDATE_USER_COLUMN_INDEX)
                    return;
                DataGridViewRow objGridRow = SearchUserdataGridView.Rows[e.RowIndex];
                CommonMember.AddUserInfoMaintatiner objUserEntry = new CommonMember.AddUserInfoMaintatiner();
                // Cells 1 to 6 map to the user fields, and column 0 (the icon) is skipped.
                // Convert.ToString turns a null cell into an empty string.
                objUserEntry.USER_FIRST_NAME = Convert.ToString(objGridRow.Cells[1].Value);
                objUserEntry.USER_LAST_NAME = Convert.ToString(objGridRow.Cells[2].Value);
                objUserEntry.USER_DISPLAY_NAME = Convert.ToString(objGridRow.Cells[3].Value);
                objUserEntry.USER_PRINCIPAL_NAME = Convert.ToString(objGridRow.Cells[4].Value);
                objUserEntry.USER_DEPATMENT = Convert.ToString(objGridRow.Cells[5].Value);
                objUserEntry.USER_COUNTRY = Convert.ToString(objGridRow.Cells[6].Value);

                ViewManager.ViewManager objViewMgr = Common.Common.COMMON_VIEW_MGR_OBJ;
                // The add-user view is created on first use only. Later clicks reuse the same
                // instance, so each click overwrites the user it shows.
                if (!objViewMgr.HT_VIEW_MAINTAINER.Contains(VIEW_TYPE_NAME.AddNewUserToGDL))
                    objViewMgr.CreateView(VIEW_TYPE_NAME.AddNewUserToGDL);
                AddNewUserToGDL objAddNewUserToGDL = (AddNewUserToGDL)objViewMgr.GetObjectFromViewName(VIEW_TYPE_NAME.AddNewUserToGDL);
                // The view is filled before navigating, so it is already populated when it
                // appears.
                objAddNewUserToGDL.ShowUserForUpdate(objUserEntry);
                objViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.AddNewUserToGDL);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
    }
}
