/*
 * A slide panel that adds external contacts, either one at a time from three text fields or in
 * bulk from a CSV file, and passes each request to a presenter built in the constructor. The
 * presenter calls back through two events: one advances the import progress bar for each contact,
 * and the other empties the fields after a single add. Each action disables the buttons while it
 * runs and re-enables them in a finally block. Exceptions are written to the shared logger instead
 * of being rethrown.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using SelriVel.WindowPowerShellCMDLetManager;
using DevComponents.DotNetBar;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    public partial class AddExternalContact : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        private const string CLASS_NAME = "AddExternalContact";
        /// <summary>
        /// Created in the constructor with a reference to this panel; the two event subscriptions
        /// made there are how it calls back into the view.
        /// </summary>
        PresenterAddExternalContact m_objPresenterAddExternalContact;
        #endregion

        #region Delegates
        /// <summary>
        /// Same signature as the UserAdded handler, so that handler can be queued onto the UI
        /// thread through Invoke.
        /// </summary>
        private delegate void dOnUserAdded(string p_strUserName);
        #endregion

        #region Contructor
        public AddExternalContact()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                InitializeComponent();
                lblUserName.Text = Common.Common.SetString();
                this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                m_objPresenterAddExternalContact = new PresenterAddExternalContact(this);
                m_objPresenterAddExternalContact.UserAdded += new PresenterAddExternalContact.OnUserAdded(m_objPresenterAddExternalContact_UserAdded);
                m_objPresenterAddExternalContact.ClearEntries += new PresenterAddExternalContact.OnSingleUserAddedSuccess(m_objPresenterAddExternalContact_ClearEntries);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Events from Presenter
        /// <summary>
        /// One step of the progress bar per contact read from the CSV file.
        /// </summary>
        void m_objPresenterAddExternalContact_UserAdded(string p_strUserName)
        {
            // The presenter may raise this event off the UI thread; Invoke re-runs the handler on
            // the control's thread, and the early return keeps this call from adding a second
            // step.
            if (progressBarImport.InvokeRequired)
            {
                progressBarImport.Invoke(new dOnUserAdded(m_objPresenterAddExternalContact_UserAdded), new Object[] { p_strUserName });
                return;
            }
            // Maximum is the CSV line count, and setting Value above it would throw, so any extra
            // events leave the bar full.
            if (progressBarImport.Value < progressBarImport.Maximum)
                progressBarImport.Value++;
            // Pumps pending messages so the bar repaints while the import holds the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// The model has shown its own message; the fields are emptied for the next contact.
        /// </summary>
        void m_objPresenterAddExternalContact_ClearEntries(string p_strMessage)
        {
            txtContactName.Text = string.Empty;
            txtExternalEmail.Text = string.Empty;
            txtAlias.Text = string.Empty;
        }
        #endregion

        #region Routed Events
        void btnHome_Click(object sender, EventArgs e)
        {
            Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnSave_Click";
            try
            {
                // Whitespace-only input counts as empty after Trim; the alias is optional and may
                // stay blank.
                if (string.IsNullOrEmpty(txtContactName.Text.Trim()) || string.IsNullOrEmpty(txtExternalEmail.Text.Trim()))
                {
                    MessageBoxEx.Show(COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The trimmed text is checked, so leading or trailing spaces in the field are
                // ignored.
                if (!IsEmailAddress(txtExternalEmail.Text.Trim()))
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_INCORRECT_USER_ID, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                CommonMember.AddExternalUserInfoMaintatiner objUserEntry = new CommonMember.AddExternalUserInfoMaintatiner();
                objUserEntry.USER_NAME = txtContactName.Text.Trim();
                objUserEntry.USER_EMAIL_ID = txtExternalEmail.Text.Trim();
                objUserEntry.USER_ALTERNATIVE_NAME = txtAlias.Text.Trim();
                // The finally block re-enables the buttons on success, on exception and on the
                // early validation returns alike.
                ButtonVisibility(false);
                m_objPresenterAddExternalContact.UpdateUser(objUserEntry);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
            finally
            {
                ButtonVisibility(true);
            }
        }

        /// <summary>
        /// Adds one contact per line of the chosen CSV file (name, e-mail, alias) and names the
        /// status file written beside the program.
        /// </summary>
        void btnImportFromCSV_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnImportFromCSV_Click";
            string strCSVPath = string.Empty;
            try
            {
                // Cancelling returns before any state changes; the finally block still runs,
                // hiding the bar and enabling the buttons.
                if (openFileDialogCSV.ShowDialog() != DialogResult.OK)
                    return;
                strCSVPath = openFileDialogCSV.FileName;
                ButtonVisibility(false);
                progressBarImport.Value = 0;
                // The file is read here only to count its lines; a 50-line file gives a bar of 50
                // steps, one per UserAdded event.
                progressBarImport.Maximum = System.IO.File.ReadAllLines(strCSVPath).Length;
                progressBarImport.Visible = true;
                // The path is passed by reference, so the presenter may replace strCSVPath.
                if (m_objPresenterAddExternalContact.ReadCSVFromPath(ref strCSVPath))
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_USER_USER_ADDED_CSV + m_objPresenterAddExternalContact.f_stringPassWordCSVPath, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_USER_ERROR_ADDING_USER, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
            finally
            {
                progressBarImport.Visible = false;
                ButtonVisibility(true);
            }
        }
        #endregion

        #region Functions
        private bool IsEmailAddress(string p_strEmail)
        {
            // One or more word characters, dots, plus signs, apostrophes or hyphens, then '@',
            // then a domain with at least one dotted part; a value with no dot after the '@'
            // fails.
            return Regex.IsMatch(p_strEmail, @"^[\w.+'-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// Public, so other code can lock or unlock the home, save and import buttons together.
        /// </summary>
        public void ButtonVisibility(bool p_IsVisible)
        {
            btnHome.Enabled = p_IsVisible;
            btnSave.Enabled = p_IsVisible;
            btnImportFromCSV.Enabled = p_IsVisible;
        }
        #endregion
    }
}
