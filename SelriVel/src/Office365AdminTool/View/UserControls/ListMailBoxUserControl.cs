/*
 * Shows mailbox rows in a grid and hands fetching, searching and CSV export to a presenter built
 * in the constructor with a reference to this control. The presenter's success, failure and
 * progress events are re-raised as the control's own events, so a host only subscribes here. When
 * the presenter asks for the grid contents, the control copies the rows it currently shows into a
 * DataTable passed back by ref. The buttons send the search text, the reset request and the chosen
 * export folder to the presenter, and the Home button navigates away.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using DevComponents.DotNetBar;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    /// <summary>
    /// Lists the tenant's mailboxes (name, address, used/quota, last logon), searches them by
    /// full name and exports the shown rows to CSV.
    /// </summary>
    public partial class ListMailBoxUserControl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        private const string CLASS_NAME = "ListMailBoxUserControl";
        /// <summary>
        /// Created once in the constructor and used by every button handler, so all searching and
        /// exporting goes through this single presenter.
        /// </summary>
        PresenterListMailBoxUserControl m_objPresenterListMailBox;
        #endregion

        #region DELEGATES AND EVENTS
        public delegate void dOnSuccessFetchingMailBox(bool f_success);
        public delegate void dOnFailToFetchMailBox(bool f_success);
        public delegate void dOnProgressChanged(int f_Value);
        /// <summary>
        /// These stay null until a host subscribes, which is why each forwarding handler checks for
        /// null before raising.
        /// </summary>
        public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
        public event dOnFailToFetchMailBox OnFailToFetchMailBox;
        public event dOnProgressChanged OnProgressChanged;
        #endregion

        #region Contructor
        public ListMailBoxUserControl()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                // This must run first because it creates lblUserName and the grid, which the next
                // lines and later handlers use.
                InitializeComponent();
                lblUserName.Text = Common.Common.SetString();
                m_objPresenterListMailBox = new PresenterListMailBoxUserControl(this);
                // Subscribing right after the presenter is built means nothing it raises is lost
                // before the forwarding handlers are attached.
                RegisterEventsInPresenter(m_objPresenterListMailBox);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Events from Presenter
        /// <summary>
        /// Each call adds another copy of all four handlers, so it is run only once, from the
        /// constructor.
        /// </summary>
        void RegisterEventsInPresenter(PresenterListMailBoxUserControl p_objPresenter)
        {
            p_objPresenter.OnSuccessFetchMailBox += new PresenterListMailBoxUserControl.dOnSuccessFetchingMailBox(p_objPresenter_OnSuccessFetchMailBox);
            p_objPresenter.OnFailToFetchMailBox += new PresenterListMailBoxUserControl.dOnFailToFetchMailBox(p_objPresenter_OnFailToFetchMailBox);
            p_objPresenter.OnProgressChanged += new PresenterListMailBoxUserControl.dOnProgressChanged(p_objPresenter_OnProgressChanged);
            p_objPresenter.OnFetchGrid += new PresenterListMailBoxUserControl.dOnFetchDataTableFromGrid(p_objPresenter_OnFetchGrid);
        }

        void p_objPresenter_OnSuccessFetchMailBox(bool f_success)
        {
            if (OnSuccessFetchMailBox != null)
                OnSuccessFetchMailBox(f_success);
        }

        /// <summary>
        /// Raised from the presenter's worker thread; subscribers marshal to their own thread.
        /// </summary>
        void p_objPresenter_OnFailToFetchMailBox(bool f_success)
        {
            if (OnFailToFetchMailBox != null)
                OnFailToFetchMailBox(f_success);
        }

        void p_objPresenter_OnProgressChanged(int f_Value)
        {
            if (OnProgressChanged != null)
                OnProgressChanged(f_Value);
        }

        /// <summary>
        /// Hands the presenter the rows the grid shows now (all or the last search).
        /// </summary>
        void p_objPresenter_OnFetchGrid(ref DataTable f_GridDataTable)
        {
            DataTable l_objShownTable = null;
            try
            {
                l_objShownTable = new DataTable();
                // One object-typed column per grid column, in grid order and named after it. With
                // the five designer columns this gives ColumnImage, ColumnFullName,
                // ColumnEmailAddress, ColumnUserQuota and ColumnLastLogIn, and both images and
                // text fit the object type.
                foreach (DataGridViewColumn eachColumn in SearchUserdataGridView.Columns)
                    l_objShownTable.Columns.Add(eachColumn.Name, typeof(object));
                foreach (DataGridViewRow eachRow in SearchUserdataGridView.Rows)
                {
                    DataRow l_objRow = l_objShownTable.NewRow();
                    for (int i = 0; i < SearchUserdataGridView.Columns.Count; i++)
                        l_objRow[i] = eachRow.Cells[i].Value ?? DBNull.Value;
                    l_objShownTable.Rows.Add(l_objRow);
                }
                // The table is handed over only once it is complete. If an exception occurs, the
                // caller's reference keeps whatever it held before the call.
                f_GridDataTable = l_objShownTable;
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + "p_objPresenter_OnFetchGrid" + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Starts fetching the mailboxes in the background; OnSuccessFetchMailBox tells when the
        /// grid is filled.
        /// </summary>
        public Boolean GetMailBoxDetails()
        {
            return m_objPresenterListMailBox.GetMailBoxDetails();
        }
        #endregion

        #region Routed Events
        void btnHome_Click(object sender, EventArgs e)
        {
            Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty, and only the trimmed text reaches the
            // presenter.
            if (string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_SEARCH_STRING_NOT_PROVIDED, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objPresenterListMailBox.SerachResultsFromDataTable(txtSearch.Text.Trim());
        }

        void btnShowAll_Click(object sender, EventArgs e)
        {
            // Clearing the box keeps it consistent with the unfiltered rows that the presenter is
            // asked to show.
            txtSearch.Text = string.Empty;
            m_objPresenterListMailBox.ShowOriginalResultsDataTable();
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnExport_Click";
            try
            {
                if (folderBrowserDialogExport.ShowDialog(this) == DialogResult.OK)
                {
                    String l_strPath = folderBrowserDialogExport.SelectedPath;
                    // The path is passed by ref, and the success message shows the value this call
                    // leaves in l_strPath. Nothing is shown when the dialog is cancelled or the
                    // call returns false.
                    if (m_objPresenterListMailBox.CreateCSVFromDataTable(ref l_strPath))
                        MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_CSV_CREATED_SUCCESSFULLY + " " + l_strPath, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
    }
}
