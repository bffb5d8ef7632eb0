/*
 * Drives the signature editor: the user writes a signature in the rich text editor, adds contact
 * fields from the list as braced names, and presses Save. Save removes the braces from the
 * editor's document, lets the license status add a demo notice, captures the RTF, puts the braces
 * back, disables Home and Save, and starts a BackgroundWorker. The worker authenticates, asks the
 * presenter for mailbox details and hands it the RTF. When that succeeds, the completion handler
 * starts an STA thread that has the presenter convert the RTF to HTML, reports the outcome and
 * re-enables the buttons. These steps pass state through fields: the captured RTF, the two scope
 * flags, and the fetch and success flags.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SelriVel.Office365AdminTool;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using System.Threading;
using SysLicensGeneration;
using SelriVel.Office365AdminTool.View.Forms;
using DevComponents.DotNetBar;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    public partial class AddSignature : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        /// <summary>
        /// Prefix of every log line written here; the constructor also uses it as its method name,
        /// so its entries show it twice.
        /// </summary>
        private const string CLASS_NAME = "AddSignature";
        /// <summary>
        /// Created in the constructor with this control; its GetMailBoxDetails, ProcessStringFormat
        /// and RtfToHtmlConverter calls carry out a save.
        /// </summary>
        PresenterAddSignature m_objPresenterAddSignature;
        /// <summary>
        /// Receives the HTML returned by RtfToHtmlConverter on the apply thread.
        /// </summary>
        private string m_strHTMLText = null;
        /// <summary>
        /// Plain editor text with braces removed; the demo branch checks it for the notice and
        /// refreshes it after adding one.
        /// </summary>
        private string m_strRichTextBoxValue = string.Empty;
        /// <summary>
        /// RTF captured during Save after the braces are stripped and any demo notice is added;
        /// DoWork stops with a message when it is empty and otherwise passes it to
        /// ProcessStringFormat.
        /// </summary>
        private string m_strRTFText = string.Empty;
        /// <summary>
        /// A new worker is created on every Save, so each run has its own DoWork and completion
        /// handlers attached once.
        /// </summary>
        System.ComponentModel.BackgroundWorker m_objWorkerFroFetchingMailBoxes;
        /// <summary>
        /// Save sets exactly one of the two scope flags from the radio buttons; DoWork picks its
        /// branch by the all-users flag and the apply thread picks its message by the current-user
        /// flag.
        /// </summary>
        private bool m_bAppyToCurrentUserFlag = false;
        private bool m_bAppyToAllUserFlag = false;
        /// <summary>
        /// True means mailbox details were fetched and the RTF was handed to the presenter; the
        /// completion handler starts the apply thread only when it is true.
        /// </summary>
        public bool m_bFetchMailBoxError = false;
        /// <summary>
        /// Written by RtfToHtmlConverter through a ref argument; chooses between the success and
        /// problem messages, and is cleared when the apply thread fails.
        /// </summary>
        public bool m_bSuccessToAppySignature = false;
        #endregion
        #region EVENTS
        public event dOnSuccessFetchingMailBox OnSuccessFetchMailBox;
        public event dOnProgressChanged OnProgressChanged;
        #endregion
        #region PROPERTIES
        /// <summary>
        /// Wraps the current-user flag; Save overwrites it from the radio buttons on every run.
        /// </summary>
        public bool FLAG_SINGLE_USER_SELECTED
        {
            get { return m_bAppyToCurrentUserFlag; }
            set { m_bAppyToCurrentUserFlag = value; }
        }
        /// <summary>
        /// Wraps the all-users flag; Save overwrites it from the radio buttons on every run.
        /// </summary>
        public bool FLAG_ALL_USER_SELECTED
        {
            get { return m_bAppyToAllUserFlag; }
            set { m_bAppyToAllUserFlag = value; }
        } 
        #endregion
        #region Contructor
        /// <summary>
        /// InitializeComponent must run first, because the following lines use the controls it
        /// creates. The presenter is built last and then subscribed to. Any exception is logged and
        /// swallowed, so the control is still returned.
        /// </summary>
        public AddSignature()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                InitializeComponent();
                // Replaces the sample markup that the designer puts in the header label.
                lblUserName.Text = Common.Common.SetString();
                // Drops the borders around the editor and its panel that the designer sets.
                SignatureRichTextBox.BorderStyle = BorderStyle.None;
                this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                this.panelEx2.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                m_objPresenterAddSignature = new PresenterAddSignature(this);
                // Passed by ref, but the callee only subscribes and never reassigns the reference.
                RegisterEventsInAddSigPresenter(ref m_objPresenterAddSignature);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region Events from Presenter
        /// <summary>
        /// Subscribes this control's two handlers to the presenter's progress and fetch events.
        /// </summary>
        void RegisterEventsInAddSigPresenter(ref PresenterAddSignature p_objPresenterAddSignature)
        {
            String strMethodName = "RegisterEventsInAddSigPresenter";
            try
            {
                p_objPresenterAddSignature.OnProgressChanged += new PresenterAddSignature.dOnProgressChanged(p_objPresenterAddSignature_OnProgressChanged);
                p_objPresenterAddSignature.OnSuccessFetchMailBox += new PresenterAddSignature.dOnSuccessFetchingMailBox(p_objPresenterAddSignature_OnSuccessFetchMailBox);
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        void p_objPresenterAddSignature_OnSuccessFetchMailBox(bool f_success)
        {
            String strMethodName = "p_objPresenterAddSignature_OnSuccessFetchMailBox";
            try
            {
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// The presenter may raise this from a non-UI thread. In that case the handler re-invokes
        /// itself on the picture box's thread with the same value; on the UI thread it shows the
        /// please-wait picture, whatever the value.
        /// </summary>
        void p_objPresenterAddSignature_OnProgressChanged(int f_Value)
        {
            String strMethodName = "p_objPresenterAddSignature_OnProgressChanged";
            try
            {
                if (PictureBoxFetchUsersPleaseWait.InvokeRequired)
                {
                    // Invoke is synchronous, so the raising thread waits until the UI thread has
                    // run the handler.
                    PictureBoxFetchUsersPleaseWait.Invoke(new dOnPrgressChanged(p_objPresenterAddSignature_OnProgressChanged), new Object[] { f_Value });
                }
                else
                {
                    PictureBoxFetchUsersPleaseWait.Show();
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region Routed Events
        /// <summary>
        /// Leaves this screen through the common view manager, with the two view types as its
        /// arguments.
        /// </summary>
        void btnHome_Click(object sender, EventArgs e)
        {
            Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
        }
        /// <summary>
        /// SelectedIndexChanged fires only when the index changes, so choosing the same field twice
        /// in a row does nothing until another field is picked.
        /// </summary>
        void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            String strMethodName = "listBox1_SelectedIndexChanged";
            try
            {
                // When the selection is cleared, SelectedItem is null; the exception from ToString
                // is caught and logged, and nothing is inserted.
                string strListMacroItem = listboxMacro.SelectedItem.ToString();
                // The check looks for the bare field name, not the braced one, so typing "Country"
                // as plain text also blocks inserting {Country}. Each field is added at most once,
                // at the end of the text, which keeps its formatting.
                if (!SignatureRichTextBox.Text.Contains(strListMacroItem))
                {
                    SignatureRichTextBox.AppendCompanyLogoToRTBOX("{" + strListMacroItem + "}");
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region Delegates Uses in Dispay Progress
        /// <summary>
        /// Matches both DisplayProgressReport methods so each can marshal a call to itself onto the
        /// UI thread.
        /// </summary>
        private delegate void dOnDisplayProgressReport(bool p_ShowVisible, string p_strMessageTextForUser);
        /// <summary>
        /// Used by ButtonVisibility to marshal itself onto the button's thread.
        /// </summary>
        public delegate void OnUpDateButtonVisiblity(bool p_IsVisible);
        /// <summary>
        /// Used by the progress handler to re-invoke itself; its signature matches the handler's.
        /// </summary>
        public delegate void dOnPrgressChanged(int f_success);
        public delegate void dOnProgressChanged(int f_Value);
        public delegate void dOnSuccessFetchingMailBox(bool f_success);

        #endregion
        #region Functions
        /// <summary>
        /// Works as a pair with the method below, and the message text selects which picture is
        /// visible. With true, "please wait fetching users..." shows the wait picture and hides the
        /// apply picture, and "Appling the signature" does the reverse. With false and an empty
        /// message, both are hidden. The match is exact and case-sensitive, so any other text falls
        /// to the last branch.
        /// </summary>
        private void DisplayProgressReportForWaitPicBox(bool p_ShowVisible, string p_strMessageTextForUser)
        {
            const string strMethodName = "DisplayProgressReport";
            try
            {
                if (PictureBoxFetchUsersPleaseWait.InvokeRequired)
                {
                    // The return stops the calling thread from running the rest of the body after
                    // the UI thread has already run it.
                    PictureBoxFetchUsersPleaseWait.Invoke(new dOnDisplayProgressReport(DisplayProgressReportForWaitPicBox), new Object[] { p_ShowVisible, p_strMessageTextForUser });
                    return;
                }
                if (p_strMessageTextForUser.Equals("please wait fetching users..."))
                {
                    PictureBoxFetchUsersPleaseWait.Visible = p_ShowVisible;
                }
                else if (p_strMessageTextForUser.Equals("Appling the signature"))
                {
                    PictureBoxFetchUsersPleaseWait.Visible = !p_ShowVisible;
                }
                else
                {
                    PictureBoxFetchUsersPleaseWait.Visible = p_ShowVisible;
                }
                // Runs on the UI thread after the marshalled call and pumps pending messages, so
                // the visibility change is painted at once.
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Mirror of the wait-picture method for the apply picture, with the two messages swapped;
        /// the last branch copies the flag.
        /// </summary>
        private void DisplayProgressReportForAppySicPcBox(bool p_ShowVisible, string p_strMessageTextForUser)
        {
            const string strMethodName = "DisplayProgressReport";
            try
            {
                if (pictureBoxApplySignature.InvokeRequired)
                {
                    pictureBoxApplySignature.Invoke(new dOnDisplayProgressReport(DisplayProgressReportForAppySicPcBox), new Object[] { p_ShowVisible, p_strMessageTextForUser });
                    return;
                }
                if (p_strMessageTextForUser.Equals("please wait fetching users..."))
                {
                    pictureBoxApplySignature.Visible = !p_ShowVisible;
                }
                else if (p_strMessageTextForUser.Equals("Appling the signature"))
                {
                    pictureBoxApplySignature.Visible = p_ShowVisible;
                }
                else
                {
                    pictureBoxApplySignature.Visible = p_ShowVisible;
                }
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Returns true only for editor text that is not blank. An exception also counts as invalid.
        /// </summary>
        private bool ValidateRichTextBox()
        {
            bool m_Flag = false;
            string strText = string.Empty;
            try
            {
                strText = SignatureRichTextBox.Text.ToString();
                if (!string.IsNullOrWhiteSpace(strText))
                {
                    m_Flag = true;
                }
            }
            catch (Exception)
            {
            }
            return m_Flag;
        }
        /// <summary>
        /// Enables or disables Home and Save together. Save passes false before starting work, and
        /// a finished run passes true. Works from the worker or apply thread, because it re-invokes
        /// itself on the button's thread; both buttons live on that thread, so one check covers
        /// both.
        /// </summary>
        public void ButtonVisibility(bool p_IsVisible)
        {
            const string strMethodName = "ButtonVisibility";
            try
            {
                if (btnHome.InvokeRequired == true)
                {
                    btnHome.Invoke(new OnUpDateButtonVisiblity(ButtonVisibility), new Object[] { p_IsVisible });
                }
                else
                {
                    btnHome.Enabled = p_IsVisible;
                    btnSave.Enabled = p_IsVisible;
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region KeyDown EVent
        /// <summary>
        /// Runs on the UI thread. It prepares the RTF and scope flags, then hands the slow work to
        /// a background worker so the screen stays responsive.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnSave_Click";
            String strTagForBgc = String.Empty;
            DialogResult dialogResult = DialogResult.None;
            int iDays = 0;
            try
            {
                if (ValidateRichTextBox())
                {
                    // strTagForBgc keeps the editor text with its braces so they can be put back
                    // after the RTF is taken. For example, "Regards {First Name}" is applied as
                    // "Regards First Name", and the editor shows "Regards {First Name}" again
                    // afterwards. The braces are deleted and put back one by one in the editor's
                    // document, so the text keeps its formatting.
                    strTagForBgc = "";
                    m_strRichTextBoxValue = SignatureRichTextBox.Text;
                    strTagForBgc = m_strRichTextBoxValue;
                    m_strRichTextBoxValue = m_strRichTextBoxValue.Replace("{", "");
                    m_strRichTextBoxValue = m_strRichTextBoxValue.Replace("}", "");
                    // Edits go to the RichTextBox inside the RicherTextBox. First throws when
                    // there is none; the outer catch logs the error and re-enables the buttons.
                    RichTextBox objDocument = SignatureRichTextBox.Controls.OfType<RichTextBox>().First();
                    // Find returns the index of the first brace from the start, or -1 when none is
                    // left. Each pass deletes one character, so the search restarts at 0 and ends
                    // once all braces are gone. For example, "{A} {B}" takes four passes to become
                    // "A B".
                    for (int i = objDocument.Find(new char[] { '{', '}' }); i >= 0; i = objDocument.Find(new char[] { '{', '}' }))
                    {
                        objDocument.Select(i, 1);
                        objDocument.SelectedText = "";
                    }
                    // The license status is read once per save and decides whether the demo notice
                    // is added.
                    SysLicensGeneration.LicenseStatus objLicenseStatus = SysLicenseUtil.GetLicenseStatus();
                    #region Licensing code
                    try
                    {
                        // Licensing code begin
                        LicenseStatus currentStatus = objLicenseStatus;
                        // Only the demo case changes the signature text; the other cases set the
                        // control's Text, dispose the control, or do nothing.
                        switch (currentStatus)
                        {
                            case LicenseStatus.DEMO_LICENSED:
                                // Starts with a newline so the notice lands on a line of its own
                                // after the signature.
                                string strPrinoVexoftware = "\nPrinoVex Software Demo";
                                iDays = SysLicenseUtil.GetRemainingDays();
                                this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Demo Version";
                                // Adds the notice only when the text does not already hold it, for
                                // example when the user typed it.
                                if (!m_strRichTextBoxValue.Contains(strPrinoVexoftware))
                                {
                                    //Appending html text to append demo version Information
                                    SignatureRichTextBox.AppendCompanyLogoToRTBOX(strPrinoVexoftware);
                                    // Refreshes the plain text so that it includes the appended
                                    // notice.
                                    m_strRichTextBoxValue = SignatureRichTextBox.Text;
                                }

                                break;
                            case LicenseStatus.FULL_LICENSED:
                                try
                                {
                                    // The activation dialog is modal; cancelling it disposes this
                                    // control.
                                    SysActivation frmAvtivate = new SysActivation();

                                    DialogResult objDialUpdateEmailSign = frmAvtivate.ShowDialog();
                                    if (objDialUpdateEmailSign == DialogResult.Cancel)
                                    {
                                        this.Dispose();
                                    }
                                    this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Full Version";
                                }
                                catch (Exception ee)
                                {
                                    this.Dispose();
                                }
                                break;
                            case LicenseStatus.FULL_LICENSED_NUMBER_OF_DAYS_EXPIRED:
                                this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Full Version";
                                break;
                            case LicenseStatus.FULL_LICENSED_PROCESSOR_MISTMATCHED:
                                break;
                            case LicenseStatus.TEMPERED_LICENSED:
                                break;
                            case LicenseStatus.FULL_LICENSED_NUMBER_OF_USERS_EXCEED:
                                this.Dispose();
                                break;
                            case LicenseStatus.DEMO_LICENSED_NUMBER_OF_DAYS_EXPIRED:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    #endregion
                    // The RTF is read only after the braces are removed and any demo notice is
                    // added, so both reach the worker. The braces then go back into the editor for
                    // further editing; a demo notice is taken out by putting the braced text back.
                    m_strRTFText = SignatureRichTextBox.Rtf.ToString();
                    // Walks the original braced text and puts each brace back at its own index.
                    // This works because every earlier character, including braces already
                    // restored, is present again by then. For example, "{A}" was stripped to "A";
                    // at index 0 '{' gives "{A", and at index 2 '}' gives "{A}". A demo notice
                    // sits after all these indexes, so it does not shift them.
                    for (int i = 0; i < strTagForBgc.Length; i++)
                    {
                        if (strTagForBgc[i] == '{' || strTagForBgc[i] == '}')
                        {
                            // A zero-length selection places the caret, and setting SelectedText
                            // inserts the brace there.
                            objDocument.Select(i, 0);
                            objDocument.SelectedText = strTagForBgc[i].ToString();
                        }
                    }
                    // The text differs only when a demo notice was appended, so in the usual case
                    // the restored document is left untouched.
                    if (!SignatureRichTextBox.Text.Equals(strTagForBgc))
                        SignatureRichTextBox.Text = strTagForBgc;
                    // Both radio buttons sit in the same panel, so only one is checked; the
                    // designer checks "Apply to all" by default.
                    if (radioButtonApplytoCurrent.Checked == true)
                    {
                        m_bAppyToCurrentUserFlag = true;
                        m_bAppyToAllUserFlag = false;
                    }
                    else
                    {
                        m_bAppyToAllUserFlag = true;
                        m_bAppyToCurrentUserFlag = false;
                    }
                    // Disabled before the worker starts, so a second Save cannot begin another run
                    // while this one is in progress.
                    ButtonVisibility(false);
                    // Mono marshals a call by the thread that made the control's handle; the worker
                    // shows these hidden pictures, so their handles are made here, on the UI thread.
                    IntPtr l_hWait = PictureBoxFetchUsersPleaseWait.Handle, l_hApply = pictureBoxApplySignature.Handle;
                    this.m_objWorkerFroFetchingMailBoxes = new System.ComponentModel.BackgroundWorker();
                    this.m_objWorkerFroFetchingMailBoxes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_objWorkerFroFetchingMailBoxes_DoWork);
                    this.m_objWorkerFroFetchingMailBoxes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_objWorkerFroFetchingMailBoxes_RunWorkerCompleted);
                    // Returns at once. DoWork runs on a pool thread, and RunWorkerCompleted comes
                    // back on the UI thread that started the worker.
                    this.m_objWorkerFroFetchingMailBoxes.RunWorkerAsync();
                }
                else
                {
                    // For a blank editor only a message is shown; the buttons were never disabled
                    // on this path.
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_PROVIDE_SIGNATURE_ERROR, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                // The failure may come after the buttons were disabled, so they are enabled again
                // here.
                ButtonVisibility(true);
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        void m_objWorkerFroFetchingMailBoxes_DoWork(object sender, DoWorkEventArgs e)
        {
            String strMethodName = "m_objWorkerFroFetchingMailBoxes_DoWork";
            try
            {
                // Cleared first, so a fetch that fails or never runs starts no apply thread.
                m_bFetchMailBoxError = false;
                // Together with the next call, this leaves the wait picture shown and the apply
                // picture hidden.
                DisplayProgressReportForAppySicPcBox(true, "please wait fetching users...");
                DisplayProgressReportForWaitPicBox(true, "please wait fetching users...");
                // Normally not empty, because Save captures RTF only after the editor text is
                // found non-blank.
                if (!string.IsNullOrEmpty(m_strRTFText))
                {
                    // The two branches do the same work. Only the current-user branch returns
                    // after a failed fetch, and both leave the fetch flag false.
                    if (m_bAppyToAllUserFlag)
                    {
                        // Runs on the worker thread. On failure the message box is shown from this
                        // thread and the flag stays false, so the completion handler hides the
                        // pictures and re-enables the buttons.
                        if (Common.Common.m_objModelForOffice365.Authenticate())
                        {
                            if (m_objPresenterAddSignature.GetMailBoxDetails())
                            {
                                // Set before ProcessStringFormat, so if that call throws, the
                                // catch only logs and the completion handler still starts the
                                // apply thread.
                                m_bFetchMailBoxError = true;
                                m_objPresenterAddSignature.ProcessStringFormat(m_strRTFText);
                            }
                            else
                            {
                                m_bFetchMailBoxError = false;
                            }

                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.DefaultStartPosition = FormStartPosition.CenterScreen;
                            DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_FAIL_TO_AUTHENTICATE_SERVER, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                    else
                    {
                        if (Common.Common.m_objModelForOffice365.Authenticate())
                        {
                            if (m_objPresenterAddSignature.GetMailBoxDetails())
                            {
                                m_bFetchMailBoxError = true;
                                m_objPresenterAddSignature.ProcessStringFormat(m_strRTFText);
                            }
                            else
                            {
                                m_bFetchMailBoxError = false;
                                return;
                            }

                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.DefaultStartPosition = FormStartPosition.CenterScreen;
                            DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_FAIL_TO_AUTHENTICATE_SERVER, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                else
                {
                    // Reached only when no RTF was captured; the flag stays false.
                    DevComponents.DotNetBar.MessageBoxEx.DefaultStartPosition = FormStartPosition.CenterScreen;
                    DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_PROVIDE_SIGNATURE_ERROR, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the worker completes normally with no Error; the
                // completion handler decides only from the flag.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork returns, and either continues to the apply thread or
        /// ends the run.
        /// </summary>
        void m_objWorkerFroFetchingMailBoxes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            String strMethodName = "m_objWorkerFroFetchingMailBoxes_RunWorkerCompleted";
            DialogResult dialogResult = DialogResult.None;
            try
            {
                if (m_bFetchMailBoxError)
                {
                    Application.DoEvents();
                    ThreadStart threadStart = new ThreadStart(ApplySignatureInThread);
                    System.Threading.Thread objThread = new Thread(threadStart);
                    // The apartment state must be set before Start. The new thread is a foreground
                    // thread, so the process stays alive while it runs.
                    objThread.SetApartmentState(ApartmentState.STA);
                    objThread.Start();
                }
                else
                {
                    // The fetch failed or never ran, so both progress pictures are hidden and the
                    // user can edit and save again.
                    pictureBoxApplySignature.Visible = false;
                    PictureBoxFetchUsersPleaseWait.Visible = false;
                    ButtonVisibility(true);
                }
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        public void ApplySignatureInThread()
        {
            const string strMethodName = "ApplySignatureInThread";
            DialogResult dialogResult = DialogResult.None;
            try
            {
                // Together with the next call, this shows the apply picture and hides the wait
                // picture.
                DisplayProgressReportForAppySicPcBox(true, "Appling the signature");
                DisplayProgressReportForWaitPicBox(true, "Appling the signature");
                Application.DoEvents();
                // Converts the presenter's RTF to HTML and sets the success flag through the ref
                // argument.
                m_strHTMLText = m_objPresenterAddSignature.RtfToHtmlConverter(ref m_bSuccessToAppySignature);
                if (m_bAppyToCurrentUserFlag)
                {
                    if (m_bSuccessToAppySignature)
                    {
                        DisplayProgressReportForAppySicPcBox(false, "");
                        DisplayProgressReportForWaitPicBox(false, "");
                        // The message boxes are shown from this thread and block it until the user
                        // closes them.
                        MessageBoxEx.DefaultStartPosition = FormStartPosition.CenterParent;
                        // Inside this branch the current-user flag is true, so the current-user
                        // success message is the one shown.
                        if (m_bAppyToCurrentUserFlag)
                        {
                            dialogResult = MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY_TO_CURRENT, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            dialogResult = MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        if (dialogResult.Equals(DialogResult.OK))
                        {
                            ButtonVisibility(true);
                        }
                    }
                    else
                    {
                        DisplayProgressReportForAppySicPcBox(false, "");
                        DisplayProgressReportForWaitPicBox(false, "");
                        dialogResult = MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_PROBLEM_IN_ADDING_SIGNATURE, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (dialogResult.Equals(DialogResult.OK))
                        {
                            ButtonVisibility(true);
                        }
                    }
                }
                else
                {
                    // For all users, one message is chosen by the success flag.
                    DisplayProgressReportForAppySicPcBox(false, "");
                    DisplayProgressReportForWaitPicBox(false, "");
                    dialogResult = MessageBoxEx.Show(m_bSuccessToAppySignature ? COMMONMESSAGE.MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY : COMMONMESSAGE.MESSAGE_PROBLEM_IN_ADDING_SIGNATURE, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (dialogResult.Equals(DialogResult.OK))
                    {
                        ButtonVisibility(true);
                    }
                }
                // Re-enables the buttons whatever the dialog returned, so they also come back when
                // a box is closed without OK.
                ButtonVisibility(true);
            }
            catch (Exception ex)
            {
                // On failure, the error is logged and shown, the success flag is cleared and the
                // buttons are enabled again, so the user can retry.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
                m_bSuccessToAppySignature = false;
                DisplayProgressReportForAppySicPcBox(false, "");
                DisplayProgressReportForWaitPicBox(false, "");
                MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_PROBLEM_IN_ADDING_SIGNATURE, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ButtonVisibility(true);
            }
        }
        #endregion
    }
}
