/*
 * A home screen of feature buttons opens other screens through the shared view manager. The Add
 * User, Signature, Disclaimer and External Contact buttons go through ShowView, which ignores the
 * click while the busy flag is set, creates the view if needed and asks MainForm to navigate to
 * it. The mailbox and address book buttons instead set the busy flag, show the progress bar and
 * start a fetch on the view. For the mailbox list only, events raised from a worker thread are
 * marshalled onto the UI thread: progress moves the bar, and failure hides it, clears the flag and
 * shows an error.
 */
using System;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    /// <summary>
    /// Home screen: one button per feature. Each button creates its screen once through the view
    /// manager and shows it; the two list screens fetch first, and MainForm shows them when the
    /// view manager reports the fetch.
    /// </summary>
    public partial class CMDLetsSupport : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        /// <summary>
        /// Used as the log prefix; the constructor also uses it as its method name.
        /// </summary>
        private const string CLASS_NAME = "CMDLetsSupport";
        PresenterCMDLetsSupport m_objPresenterCMDLetsSupport;
        private bool m_bGlobalEventsInProgress = false;
        /// <summary>
        /// Matches SetProgressBarVisibility so the call can be re-posted through Invoke.
        /// </summary>
        private delegate void dOnSetProgressBarVisibility(bool p_bVisible);
        #endregion
        #region PROPERTIES
        /// <summary>
        /// True while a list screen fetches; the feature buttons do nothing meanwhile.
        /// </summary>
        public bool BOOL_GLOBAL_EVENTS_IN_PROGRESS
        {
            get { return m_bGlobalEventsInProgress; }
            set { m_bGlobalEventsInProgress = value; }
        }
        #endregion
        #region Contructor
        public CMDLetsSupport()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                // Must run first: lblUserName and the other controls only exist after this call.
                // Any exception here is logged and swallowed, so the control can be left partly
                // built.
                InitializeComponent();
                lblUserName.Text = Common.Common.SetString();
                m_objPresenterCMDLetsSupport = new PresenterCMDLetsSupport(this);
            }
            catch (Exception ex)
            {
                // Parts are joined with no separators.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region Functions
        public void SetProgressBarVisibility(bool p_bVisible)
        {
            // Invoke blocks the calling thread until the UI thread has applied the change; the
            // return stops the property being set from the wrong thread.
            if (progressBarFetch.InvokeRequired)
            {
                progressBarFetch.Invoke(new dOnSetProgressBarVisibility(SetProgressBarVisibility), new Object[] { p_bVisible });
                return;
            }
            progressBarFetch.Visible = p_bVisible;
        }
        /// <summary>
        /// The view manager keeps the first view of a type, so a view is created only once.
        /// </summary>
        private object GetOrCreateView(VIEW_TYPE_NAME p_enumViewType)
        {
            // A null result means no view of this type exists yet.
            object objView = Common.Common.COMMON_VIEW_MGR_OBJ.GetObjectFromViewName(p_enumViewType);
            if (objView == null)
            {
                objView = Common.Common.COMMON_VIEW_MGR_OBJ.CreateView(p_enumViewType);
                // Handlers are attached only when the view is first created, so repeated clicks
                // never subscribe them twice.
                if (p_enumViewType == VIEW_TYPE_NAME.ListMailBoxUserControl)
                {
                    ((ListMailBoxUserControl)objView).OnFailToFetchMailBox += new ListMailBoxUserControl.dOnFailToFetchMailBox(objListMailBox_OnFailToFetchMailBox);
                    ((ListMailBoxUserControl)objView).OnProgressChanged += new ListMailBoxUserControl.dOnProgressChanged(objListMailBox_OnProgressChanged);
                }
            }
            return objView;
        }
        private void ShowView(VIEW_TYPE_NAME p_enumViewType)
        {
            // Ignores the click while a fetch is running.
            if (BOOL_GLOBAL_EVENTS_IN_PROGRESS)
                return;
            GetOrCreateView(p_enumViewType);
            Common.Common.COMMON_VIEW_MGR_OBJ.NavigateTo(VIEW_TYPE_NAME.MainForm, p_enumViewType);
        }
        /// <summary>
        /// Raised on the worker: true once the mailbox list is known, false when it could not be
        /// read, which shows the error on the screen's thread and releases the buttons again.
        /// </summary>
        void objListMailBox_OnFailToFetchMailBox(bool f_success)
        {
            // Success leaves the bar and the busy flag as they are.
            if (f_success)
                return;
            if (InvokeRequired)
            {
                // BeginInvoke does not block the worker; the re-posted call runs on the UI thread
                // where InvokeRequired is false.
                BeginInvoke(new ListMailBoxUserControl.dOnFailToFetchMailBox(objListMailBox_OnFailToFetchMailBox), new Object[] { f_success });
                return;
            }
            SetProgressBarVisibility(false);
            BOOL_GLOBAL_EVENTS_IN_PROGRESS = false;
            DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_MAILBOX_FETCH_ERROR, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Moves the bar with the share of mailboxes read (raised on the worker).
        /// </summary>
        void objListMailBox_OnProgressChanged(int f_Value)
        {
            if (progressBarFetch.InvokeRequired)
            {
                progressBarFetch.BeginInvoke(new ListMailBoxUserControl.dOnProgressChanged(objListMailBox_OnProgressChanged), new Object[] { f_Value });
                return;
            }
            // The bar starts in Marquee style, which ignores Value; switching to Continuous lets
            // the value show. With the default range 0 to 100, a value of 40 fills 40 percent, and
            // a value outside that range throws.
            progressBarFetch.Style = ProgressBarStyle.Continuous;
            progressBarFetch.Value = f_Value;
        }
        #endregion
        #region Routed Events
        void btnAddUser_Click(object sender, EventArgs e)
        {
            ShowView(VIEW_TYPE_NAME.AddNewUserToGDL);
        }
        void btnMailBoxes_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnMailBoxes_Click";
            try
            {
                // Checked before GetOrCreateView, so a click while busy neither creates the view
                // nor starts a second fetch.
                if (BOOL_GLOBAL_EVENTS_IN_PROGRESS)
                    return;
                ListMailBoxUserControl objListMailBox = (ListMailBoxUserControl)GetOrCreateView(VIEW_TYPE_NAME.ListMailBoxUserControl);
                // The flag is set before the fetch starts so that further clicks are ignored until
                // the failure handler or other code clears it.
                BOOL_GLOBAL_EVENTS_IN_PROGRESS = true;
                SetProgressBarVisibility(true);
                objListMailBox.GetMailBoxDetails();
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        void btnSignature_Click(object sender, EventArgs e)
        {
            ShowView(VIEW_TYPE_NAME.AddSignature);
        }
        void btnGlobalAddressBook_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnGlobalAddressBook_Click";
            try
            {
                if (BOOL_GLOBAL_EVENTS_IN_PROGRESS)
                    return;
                // Same sequence as the mailbox button, but no progress or failure handlers are
                // attached to this view here.
                GlobalAddressBook objGlobalAddressBook = (GlobalAddressBook)GetOrCreateView(VIEW_TYPE_NAME.GlobalAddressBook);
                BOOL_GLOBAL_EVENTS_IN_PROGRESS = true;
                SetProgressBarVisibility(true);
                objGlobalAddressBook.GetMailBoxDetails();
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        void btnDisclaimer_Click(object sender, EventArgs e)
        {
            ShowView(VIEW_TYPE_NAME.AddDisclaimerText);
        }
        void btnExternalContact_Click(object sender, EventArgs e)
        {
            ShowView(VIEW_TYPE_NAME.AddExternalContact);
        }
        #endregion
    }
}
