/*
 * Collects one user's details from the form and hands them to the presenter to create or update
 * that user, or bulk-imports users from a chosen CSV file on a background worker. The shared
 * m_UserOperationType field picks between create and update. ShowUserForUpdate switches it to
 * Update and btnHome_Click switches it back. The presenter reports back through two events that
 * may arrive off the UI thread: one fills the password box and one advances the import progress
 * bar. During an import the buttons stay disabled until the worker's completion handler re-enables
 * them and shows the result and the presenter's f_stringPassWordCSVPath.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using SelriVel.WindowPowerShellCMDLetManager;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    /// <summary>
    /// Adds a user (New-MsolUser) or updates one opened from the address book (Set-MsolUser), and
    /// imports users from a CSV file, one user per line.
    /// </summary>
    public partial class AddNewUserToGDL : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        private const string CLASS_NAME = "AddNewUserToGDL";
        private const string TITLE_ADD_USER = "Add New User";
        private const string TITLE_UPDATE_USER = "Update User";
        PresenterAddNewUserToGDL m_objPresenterAddNewUserToGDL;
        /// <summary>
        /// Starts as Save and is passed unchanged to the presenter on every save, so it decides
        /// between adding and updating.
        /// </summary>
        private CommonMember.UserOpertaionType m_UserOperationType = CommonMember.UserOpertaionType.Save;
        /// <summary>
        /// A new worker is created for each import, so handlers from an earlier import stay on the
        /// old worker only.
        /// </summary>
        private BackgroundWorker m_objWorkerForImportCSV;
        /// <summary>
        /// Passed by ref to the presenter on the worker thread.
        /// </summary>
        private string m_strCSVFilePath = string.Empty;
        /// <summary>
        /// Written on the worker thread in DoWork and read in RunWorkerCompleted, which runs only
        /// after DoWork has returned.
        /// </summary>
        private bool m_bImportCSVSuccess = false;
        #endregion

        #region Delegates
        /// <summary>
        /// Both delegates match their handler's signature so each handler can re-invoke itself on
        /// the UI thread.
        /// </summary>
        private delegate void dOnUserAdded(string p_strUserAdded);
        private delegate void dOnUpdatePassWordTextBox(string p_strPassWord);
        #endregion

        #region Contructor
        public AddNewUserToGDL()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                InitializeComponent();
                lblUserName.Text = Common.Common.SetString();
                this.pnlUserFields.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                // The presenter is given this view, and its events are subscribed once here for
                // the control's lifetime.
                m_objPresenterAddNewUserToGDL = new PresenterAddNewUserToGDL(this);
                m_objPresenterAddNewUserToGDL.UpdatePassInTextBox += new PresenterAddNewUserToGDL.OnUpdatePassWordTextBox(m_objPresenterAddNewUserToGDL_UpdatePassInTextBox);
                m_objPresenterAddNewUserToGDL.UserAdded += new PresenterAddNewUserToGDL.OnUserAdded(m_objPresenterAddNewUserToGDL_UserAdded);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Events from Presenter
        void m_objPresenterAddNewUserToGDL_UpdatePassInTextBox(string p_strPassWord)
        {
            // Off the UI thread, the same handler is queued onto the textbox's thread and this
            // call returns. The re-entered call then takes the branch that sets the text.
            if (txtPassword.InvokeRequired)
            {
                txtPassword.Invoke(new dOnUpdatePassWordTextBox(m_objPresenterAddNewUserToGDL_UpdatePassInTextBox), new Object[] { p_strPassWord });
                return;
            }
            txtPassword.Text = p_strPassWord;
        }

        /// <summary>
        /// Raised once per CSV line, on the import worker, before the user is created.
        /// </summary>
        void m_objPresenterAddNewUserToGDL_UserAdded(string p_strUserAdded)
        {
            if (progressBarImportCSV.InvokeRequired)
            {
                progressBarImportCSV.Invoke(new dOnUserAdded(m_objPresenterAddNewUserToGDL_UserAdded), new Object[] { p_strUserAdded });
                return;
            }
            // Capped so that extra events cannot push Value past Maximum, which would throw.
            if (progressBarImportCSV.Value < progressBarImportCSV.Maximum)
                progressBarImportCSV.Value++;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the screen for updating an existing user: its values are filled in and the
        /// principal name stays fixed.
        /// </summary>
        public void ShowUserForUpdate(CommonMember.AddUserInfoMaintatiner p_objUserToUpdate)
        {
            m_UserOperationType = CommonMember.UserOpertaionType.Update;
            lblAddNewUser.Text = TITLE_UPDATE_USER;
            txtUserPrincipalName.Text = p_objUserToUpdate.USER_PRINCIPAL_NAME;
            txtUserPrincipalName.ReadOnly = true;
            txtFirstName.Text = p_objUserToUpdate.USER_FIRST_NAME;
            txtLastName.Text = p_objUserToUpdate.USER_LAST_NAME;
            txtDisplayName.Text = p_objUserToUpdate.USER_DISPLAY_NAME;
            txtDepartment.Text = p_objUserToUpdate.USER_DEPATMENT;
            txtCountry.Text = p_objUserToUpdate.USER_COUNTRY;
            txtUsageLocation.Text = p_objUserToUpdate.USER_USAGE_LOCATION;
            // The stored password is not shown. The box stays empty until the presenter raises
            // UpdatePassInTextBox.
            txtPassword.Text = string.Empty;
            // Import applies only in add mode; btnHome_Click turns it back on.
            btnImportCSV.Enabled = false;
        }
        #endregion

        #region Routed Events
        void btnHome_Click(object sender, EventArgs e)
        {
            // The screen is kept by the view manager, so it goes back to adding a new user.
            if (m_UserOperationType == CommonMember.UserOpertaionType.Update)
            {
                m_UserOperationType = CommonMember.UserOpertaionType.Save;
                lblAddNewUser.Text = TITLE_ADD_USER;
                txtUserPrincipalName.ReadOnly = false;
                btnImportCSV.Enabled = true;
                // Only TextBox controls placed directly in pnlUserFields are cleared.
                foreach (Control objControl in pnlUserFields.Controls)
                {
                    if (objControl is TextBox)
                        objControl.Text = string.Empty;
                }
            }
            Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnSave_Click";
            try
            {
                CommonMember.AddUserInfoMaintatiner objUserEntry = new CommonMember.AddUserInfoMaintatiner();
                objUserEntry.USER_PRINCIPAL_NAME = txtUserPrincipalName.Text.Trim();
                objUserEntry.USER_FIRST_NAME = txtFirstName.Text.Trim();
                objUserEntry.USER_LAST_NAME = txtLastName.Text.Trim();
                objUserEntry.USER_DISPLAY_NAME = txtDisplayName.Text.Trim();
                objUserEntry.USER_DEPATMENT = txtDepartment.Text.Trim();
                objUserEntry.USER_COUNTRY = txtCountry.Text.Trim();
                objUserEntry.USER_USAGE_LOCATION = txtUsageLocation.Text.Trim();
                // Every field is trimmed first, so a whitespace-only entry counts as empty and
                // blocks the save.
                if (string.IsNullOrEmpty(objUserEntry.USER_PRINCIPAL_NAME) || string.IsNullOrEmpty(objUserEntry.USER_FIRST_NAME)
                    || string.IsNullOrEmpty(objUserEntry.USER_LAST_NAME) || string.IsNullOrEmpty(objUserEntry.USER_DISPLAY_NAME)
                    || string.IsNullOrEmpty(objUserEntry.USER_DEPATMENT) || string.IsNullOrEmpty(objUserEntry.USER_COUNTRY)
                    || string.IsNullOrEmpty(objUserEntry.USER_USAGE_LOCATION))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The value must be exactly two letters of either case: "us" or "GB" pass, while
                // "USA" and "U1" are rejected.
                if (!Regex.IsMatch(objUserEntry.USER_USAGE_LOCATION, "^[A-Za-z]{2}$"))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.INCORRECT_USAGE_LOCATION, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Cleared before the presenter runs, so any password shown afterwards comes from
                // the presenter's event.
                txtPassword.Text = string.Empty;
                m_objPresenterAddNewUserToGDL.UpdateUser(m_UserOperationType, objUserEntry);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }

        void btnImportCSV_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnImportCSV_Click";
            try
            {
                // Cancelling the dialog leaves the path, the progress bar and the buttons
                // untouched.
                if (openFileDialogCSV.ShowDialog() != DialogResult.OK)
                    return;
                m_strCSVFilePath = openFileDialogCSV.FileName;
                progressBarImportCSV.Value = 0;
                // The file is read once here to size the bar. With 10 lines Maximum is 10, so ten
                // UserAdded events fill it. An empty file gives 1 rather than 0.
                progressBarImportCSV.Maximum = Math.Max(1, File.ReadAllLines(m_strCSVFilePath).Length);
                progressBarImportCSV.Visible = true;
                // Keeps a second import or a save from starting while the worker runs. The
                // completion handler, or the catch below, re-enables the buttons.
                ButtonVisibility(false);
                m_objWorkerForImportCSV = new BackgroundWorker();
                m_objWorkerForImportCSV.DoWork += new DoWorkEventHandler(m_objWorkerForImportCSV_DoWork);
                m_objWorkerForImportCSV.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objWorkerForImportCSV_RunWorkerCompleted);
                m_objWorkerForImportCSV.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ButtonVisibility(true);
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }

        void m_objWorkerForImportCSV_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so presenter events raised from here reach the UI
            // through the Invoke paths above.
            m_bImportCSVSuccess = m_objPresenterAddNewUserToGDL.ReadCSVFromPath(ref m_strCSVFilePath);
        }

        void m_objWorkerForImportCSV_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, so controls can be
            // touched directly.
            progressBarImportCSV.Visible = false;
            ButtonVisibility(true);
            string strResult = m_bImportCSVSuccess ? COMMONMESSAGE.MESSAGE_USER_ADDED_SUCCESSFULLY : COMMONMESSAGE.MESSAGE_USER_ERROR_ADDING_USER;
            // The message shows the outcome, then the presenter's f_stringPassWordCSVPath on its
            // own line.
            DevComponents.DotNetBar.MessageBoxEx.Show(strResult + "\n" + COMMONMESSAGE.MESSAGE_USER_USER_ADDED_CSV + "\n" + m_objPresenterAddNewUserToGDL.f_stringPassWordCSVPath, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Despite the name, this sets Enabled rather than Visible on the three buttons.
        /// </summary>
        private void ButtonVisibility(bool p_IsVisible)
        {
            btnHome.Enabled = p_IsVisible;
            btnSave.Enabled = p_IsVisible;
            btnImportCSV.Enabled = p_IsVisible;
        }
        #endregion
    }
}
