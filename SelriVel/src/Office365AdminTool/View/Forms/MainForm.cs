/*
 * Top-level window that starts the app's view navigation, reacts to sign-in and mailbox-fetch
 * results, and applies the licence state to the title bar and settings button. The constructor
 * styles message boxes for the whole process and builds a presenter and a view manager. It
 * subscribes to the manager's authentication, validation-failure and mailbox-fetch events, then
 * registers the form as the MainForm host and shows the sign-in view. A successful sign-in adds
 * the command-support view, and fetch results then switch the host to the mailbox list or global
 * address book, but only to views already held in the manager's table. When first shown, the form
 * checks the licence; the settings button reads its own caption to choose purchase or support, and
 * closing asks for confirmation before the model's runspace is closed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SysLicensGeneration;
using DevComponents.DotNetBar;
using log4net;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Events;
using SelriVel.Office365AdminTool.ViewManager;

namespace SelriVel.Office365AdminTool.View.Forms
{
    /// <summary>
    /// Main window, built on DotNetBar's metro application form. Navigation between views runs
    /// through the view manager created in the constructor, with this form registered under
    /// MainForm, the host name that every NavigateTo call here passes first.
    /// </summary>
    public class MainForm : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        #region DESIGNER

        /// <summary>
        /// Holds components created with it, such as styleManager1, so that Dispose can release
        /// them together when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.Metro.MetroTabItem metroTabItem2;
        private DevComponents.DotNetBar.Metro.MetroTabItem metroTabItem1;
        private DevComponents.DotNetBar.Metro.MetroAppButton metroAppButton1;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        /// <summary>
        /// The form's only direct child, docked to fill the client area. Its settings-button
        /// caption starts as BUY, is rewritten by the licence code, and is read back to decide what
        /// the button does.
        /// </summary>
        private DevComponents.DotNetBar.Metro.MetroShell MainMetroShell;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not on the finalizer path,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. It creates the shell and ribbon items and applies a white and
        /// orange-red metro colour scheme. It fixes the window size through Sizable and
        /// MaximizeBox, then wires Load, Shown, FormClosing and the shell's help and settings
        /// buttons to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.metroTabItem2 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.metroTabItem1 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.metroAppButton1 = new DevComponents.DotNetBar.Metro.MetroAppButton();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.MainMetroShell = new DevComponents.DotNetBar.Metro.MetroShell();
            this.SuspendLayout();
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.BeginGroup = true;
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // metroTabItem2
            // 
            this.metroTabItem2.Checked = true;
            this.metroTabItem2.Name = "metroTabItem2";
            this.metroTabItem2.Text = "&VIEW";
            // 
            // metroTabItem1
            // 
            this.metroTabItem1.Name = "metroTabItem1";
            this.metroTabItem1.Text = "&HOME";
            // 
            // metroAppButton1
            // 
            this.metroAppButton1.AutoExpandOnClick = true;
            this.metroAppButton1.CanCustomize = false;
            this.metroAppButton1.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.metroAppButton1.ImagePaddingHorizontal = 0;
            this.metroAppButton1.ImagePaddingVertical = 0;
            this.metroAppButton1.Name = "metroAppButton1";
            this.metroAppButton1.ShowSubItems = false;
            this.metroAppButton1.Text = "&File";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.White;
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.OrangeRed);
            // 
            // MainMetroShell
            // 
            this.MainMetroShell.BackColor = System.Drawing.Color.White;
            this.MainMetroShell.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MainMetroShell.CaptionFont = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMetroShell.CaptionVisible = true;
            this.MainMetroShell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainMetroShell.ForeColor = System.Drawing.Color.Black;
            this.MainMetroShell.HelpButtonText = null;
            this.MainMetroShell.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MainMetroShell.KeyTipsFont = new System.Drawing.Font("Calibri", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMetroShell.Location = new System.Drawing.Point(0, 1);
            this.MainMetroShell.Margin = new System.Windows.Forms.Padding(0);
            this.MainMetroShell.Name = "MainMetroShell";
            this.MainMetroShell.SettingsButtonText = "BUY";
            this.MainMetroShell.Size = new System.Drawing.Size(879, 593);
            this.MainMetroShell.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.MainMetroShell.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.MainMetroShell.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.MainMetroShell.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.MainMetroShell.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.MainMetroShell.SystemText.QatDialogAddButton = "&Add >>";
            this.MainMetroShell.SystemText.QatDialogCancelButton = "Cancel";
            this.MainMetroShell.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.MainMetroShell.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.MainMetroShell.SystemText.QatDialogOkButton = "OK";
            this.MainMetroShell.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.MainMetroShell.SystemText.QatDialogRemoveButton = "&Remove";
            this.MainMetroShell.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.MainMetroShell.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.MainMetroShell.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.MainMetroShell.TabIndex = 0;
            this.MainMetroShell.TabStripFont = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMetroShell.SettingsButtonClick += new System.EventHandler(this.MainMetroShell_SettingsButtonClick);
            this.MainMetroShell.HelpButtonClick += new System.EventHandler(this.MainMetroShell_HelpButtonClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(880, 595);
            this.Controls.Add(this.MainMetroShell);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrinoVex Office 365 Admin Manager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        #region DATAMEMBERS 

        #region MANAGER

        /// <summary>
        /// Created once in the constructor and also published through
        /// Common.Common.COMMON_VIEW_MGR_OBJ. The handlers below look views up in its
        /// HT_VIEW_MAINTAINER table by VIEW_TYPE_NAME key.
        /// </summary>
        ViewManager.ViewManager m_objViewMgr = null;

        #endregion

        #region LOGGER

        log4net.ILog m_objLogger = null;


        /// <summary>
        /// Set only for a trial licence.
        /// </summary>
        int f_intRemainingDays;
        #endregion

        #region PRESENTER

        /// <summary>
        /// Built in the constructor with this form passed in; the property below lets other code
        /// read it or replace it.
        /// </summary>
        Presenter.Forms.MainFormPresenter m_objPresenterMainForm = null;

        public Presenter.Forms.MainFormPresenter OBJ_MAIN_FORM_PRESENTER
        {
            get { return m_objPresenterMainForm; }
            set { m_objPresenterMainForm = value; }
        }

        #endregion

        #endregion


        #region CONSTRUCTOR 

        /// <summary>
        /// Requires Common.Common.m_objLogger to be set already, because it is dereferenced right
        /// after the controls are built. The steps run in a fixed order: controls, message-box
        /// defaults, presenter, view manager, event subscriptions, host registration, then creation
        /// and display of the sign-in view.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Common.Common.m_objLogger.Debug("*************Program Execution Starts Here********************\n");
            // These settings are static and apply to every MessageBoxEx shown later in the
            // process.
            DevComponents.DotNetBar.MessageBoxEx.ButtonsDividerVisible = true;
            DevComponents.DotNetBar.MessageBoxEx.AntiAlias = true;
            DevComponents.DotNetBar.MessageBoxEx.DefaultStartPosition = FormStartPosition.CenterParent;
            DevComponents.DotNetBar.MessageBoxEx.MessageBoxTextColor = System.Drawing.Color.Blue;
            DevComponents.DotNetBar.MessageBoxEx.TextMarkupEnabled = true;
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
            m_objPresenterMainForm = new Presenter.Forms.MainFormPresenter(this);


            m_objViewMgr = CreateViewManager();
            RegisterEventsForViewMgr(m_objViewMgr);
            // The form is registered under MainForm before the first NavigateTo call, which names
            // MainForm as the host.
            m_objViewMgr.HT_VIEW_MAINTAINER.Add(VIEW_TYPE_NAME.MainForm, this);
            // The sign-in view must be created before NavigateTo can show it; the same
            // create-then-navigate pair is used after authentication.
            m_objViewMgr.CreateView(VIEW_TYPE_NAME.SignInCrential);
            m_objViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.SignInCrential);
            // Assigned only after the sign-in view has been created and shown, so those two calls
            // cannot reach the manager through this shared field.
            Common.Common.COMMON_VIEW_MGR_OBJ = m_objViewMgr;
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so the subscriptions go to whichever
        /// manager is passed in; the constructor passes the one it has just created.
        /// </summary>
        private void RegisterEventsForViewMgr(ViewManager.ViewManager m_objViewMgr)
        {
            try
            {
                // Handlers are attached before the sign-in view is shown, so its results reach
                // this form. Registration errors are swallowed.
                m_objViewMgr.OnSuccessToAuthenticate += new ViewManager.ViewManager.OnSuccessToAuthemticate(m_objViewMgr_OnSuccessToAuthenticate);
                m_objViewMgr.OnValidateFailure += new ViewManager.ViewManager.OnFailureToValidate(m_objViewMgr_OnValidateFailure);
                m_objViewMgr.OnSuccessToFetchMailBox += new ViewManager.ViewManager.dOnSuccessToFetchMailBox(m_objViewMgr_OnSuccessToFetchMailBox);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs when a mailbox fetch reports back. On success it picks the target view from
        /// VIEW_TYPE_TO_LOAD, hides the home view's progress bar and switches the host to that
        /// view. Each lookup is guarded by Contains because the views are created at different
        /// times.
        /// </summary>
        void m_objViewMgr_OnSuccessToFetchMailBox(OnSuccessToFetchMailBoxEventsArgs p_objOnSuccessToFetchMailBoxes)
        {
            // A failed fetch (its error already shown) keeps the home screen and releases it.
            if (p_objOnSuccessToFetchMailBoxes.FLAG_SUCCESS_TO_FETCH)
            {

                // Only the mailbox list and the global address book are handled; any other view
                // type leaves the display and the progress bar as they are.
                switch (p_objOnSuccessToFetchMailBoxes.VIEW_TYPE_TO_LOAD)
                {
                    case VIEW_TYPE_NAME.ListMailBoxUserControl:
                        // The command-support view exists only after a successful sign-in, so its
                        // progress bar is hidden only when it has been created.
                        if (m_objViewMgr.HT_VIEW_MAINTAINER.Contains(VIEW_TYPE_NAME.CMDLetsSupport))
                        {
                            (m_objViewMgr.HT_VIEW_MAINTAINER[VIEW_TYPE_NAME.CMDLetsSupport] as View.UserControls.CMDLetsSupport).SetProgressBarVisibility(false);
                        }
                        // Navigates only if the mailbox list view has already been created;
                        // otherwise the current view stays.
                        if (m_objViewMgr.HT_VIEW_MAINTAINER.Contains(VIEW_TYPE_NAME.ListMailBoxUserControl))
                            m_objViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.ListMailBoxUserControl);
                        break;
                    // Same sequence as the mailbox list case, applied to the global address book
                    // view.
                    case VIEW_TYPE_NAME.GlobalAddressBook:
                        if (m_objViewMgr.HT_VIEW_MAINTAINER.Contains(VIEW_TYPE_NAME.CMDLetsSupport))
                        {
                            (m_objViewMgr.HT_VIEW_MAINTAINER[VIEW_TYPE_NAME.CMDLetsSupport] as View.UserControls.CMDLetsSupport).SetProgressBarVisibility(false);
                        }
                        if (m_objViewMgr.HT_VIEW_MAINTAINER.Contains(VIEW_TYPE_NAME.GlobalAddressBook))
                            m_objViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.GlobalAddressBook);
                        break;
                }

            }
            else if (m_objViewMgr.HT_VIEW_MAINTAINER.Contains(VIEW_TYPE_NAME.CMDLetsSupport))
            {
                // Clears both the progress bar and the in-progress flag, whereas the success
                // branches above hide the bar but leave the flag untouched.
                View.UserControls.CMDLetsSupport objHome = m_objViewMgr.HT_VIEW_MAINTAINER[VIEW_TYPE_NAME.CMDLetsSupport] as View.UserControls.CMDLetsSupport;
                objHome.SetProgressBarVisibility(false);
                objHome.BOOL_GLOBAL_EVENTS_IN_PROGRESS = false;
            }
        }

        /// <summary>
        /// Shows the validation error from the event arguments in a modal error box owned by this
        /// form.
        /// </summary>
        void m_objViewMgr_OnValidateFailure(OnFailureToValidateEventArgs p_obj)
        {
            // Both settings are static on MessageBoxEx, so glass stays enabled for every later
            // message box in the process, not just this one.
            DevComponents.DotNetBar.MessageBoxEx.MessageBoxTextColor = System.Drawing.Color.Blue;
            DevComponents.DotNetBar.MessageBoxEx.EnableGlass = true;
            // Markup is enabled in the constructor, so the error text is rendered as markup inside
            // this wrapper.
            DevComponents.DotNetBar.MessageBoxEx.Show(this, "<div align=\"left\"><font size=\"+1\" name = \"Verdana\">" + p_obj.ERROR_MESSAGE + "</font></div>", "PrinoVex Office 365 Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// On sign-in success, creates the command-support view, runs the command registration hook
        /// and shows the view in the MainForm host. An exception in any step is caught here, so the
        /// remaining steps are skipped without a message.
        /// </summary>
        void m_objViewMgr_OnSuccessToAuthenticate(OnSucessAuthenticationEventArgs p_obj)
        {
            DialogResult result = DialogResult.None;
            try
            {
                // Created only after authentication succeeds, which is why the fetch handler
                // checks for this view before using it.
                m_objViewMgr.CreateView(VIEW_TYPE_NAME.CMDLetsSupport);
                RegisterEventsForCMDLets();
                // Navigates through the static manager in Common.Common rather than through the
                // m_objViewMgr field that was used to create the view.
                Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
            }
            catch (Exception ex)
            {
            }
        }

        private void RegisterEventsForCMDLets()
        {
            try
            {
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Returns null if the ViewManager constructor throws.
        /// </summary>
        private ViewManager.ViewManager CreateViewManager()
        {
            // Local variable with the field's name; the caller assigns the returned value to the
            // field.
            ViewManager.ViewManager m_objViewMgr = null;

            try
            {
                m_objViewMgr = new ViewManager.ViewManager();
            }
            catch (Exception ex)
            {
            }
            finally
            {

            }

            return m_objViewMgr;
        }
        #endregion

        #region FUNTION SECTION

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        #region EVENT OF FORM MAIN_FORM_CLOSE

        /// <summary>
        /// Fires before Form Closed Cancelable 
        /// also shows a confirmation box 
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string methodName = "MainForm_FormClosing";

            DialogResult res = DialogResult.None;

            try
            {
                // Only Yes lets the close continue. An exception from the dialog is swallowed and
                // leaves Cancel false, so the form still closes.
                res = DevComponents.DotNetBar.MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_MAIN_FORM_CLOSE, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (res.Equals(DialogResult.Yes))
                {
                    // The PowerShell runspace is closed before the form closes, so the session
                    // ends with the application; the close itself then disposes the form.
                    Common.Common.m_objModelForOffice365.CloseRunSpace();
                }
                else
                {
                    // Keeps the application open when the user answers No.
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception methodException)
            {
            }
        }


        #endregion

        /// <summary>
        /// Opens Help.Pdf from the application's startup folder in a separate process; the form
        /// does not wait for it.
        /// </summary>
        private void MainMetroShell_HelpButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The help file is expected beside the executable and opens in the viewer
                // associated with .pdf. A missing file or viewer fails silently.
                string strHelpFilePath = Application.StartupPath.ToString();
                // The separator is a backslash even on Unix, and the branch below turns it into
                // slashes. A startup path of /opt/app gives /opt/app\Help.Pdf here and
                // /opt/app/Help.Pdf there. The path is quoted so that spaces survive as one
                // xdg-open argument.
                strHelpFilePath += "\\Help.Pdf";
                // Mono on Linux never hands a document to its viewer itself: ask xdg-open.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + strHelpFilePath.Replace('\\', '/') + "\"");
                else
                    System.Diagnostics.Process.Start(strHelpFilePath);
            }
            catch (Exception ex)
            { }
        }



        /// <summary>
        /// Runs once, when the form is first displayed, after the constructor has already put up
        /// the sign-in view. It applies the licence status to the title and the settings button, or
        /// disposes the form for an unregistered or unactivated copy.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
         // Read outside the try, so an exception from the licence check is not caught by this
         // method's catch.
         SysLicensGeneration.LicenseStatus licStatus = SysLicenseUtil.GetLicenseStatus();
         DialogResult result = DialogResult.None;


         try
         {

             switch (licStatus)
             {
                 #region Running Demo
                 case SysLicensGeneration.LicenseStatus.TrialVersion:
                     {
                         // Kept in a field and prefixed to the notice, e.g. 12 gives "12  "
                         // followed by the two messages.
                         f_intRemainingDays = SysLicenseUtil.GetRemainingDays();
                         DevComponents.DotNetBar.MessageBoxEx.Show(f_intRemainingDays + "  " + COMMONMESSAGE.MESSAGE_USING_DEMO_VERSION + COMMONMESSAGE.MESSAGE_PURCHASE_FULL_VERSION, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                         // A trial keeps the BUY caption, so the settings button still leads to
                         // purchase and activation.
                         this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Demo Version";
                     }
                     break;
                 #endregion

                 #region Demo Over 
                 case SysLicensGeneration.LicenseStatus.TrialExpired:
                     {
                         try
                         {
                             // Uses the parameterless constructor, unlike the settings button,
                             // which passes false.
                             SysActivation objActivation = new SysActivation();
                             // Cancel closes the application. Any other result is treated as a
                             // successful activation.
                             result = objActivation.ShowDialog();
                             if (result == DialogResult.Cancel)
                             {
                                 // Disposing the form here removes the window, and return skips
                                 // the title change below.
                                 this.Dispose();
                                 return;
                             }
                             else
                             {
                                 // Switching the caption makes the settings button open the
                                 // support link instead of the purchase flow.
                                 MainMetroShell.SettingsButtonText = "SUPPORT";
                                 this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Full Version";

                             }
                         }
                         catch (Exception ex)
                         {
                             // A failure while activating also closes the application rather than
                             // running unlicensed.
                             this.Dispose();
                             return;
                         }
                     }
                     break;
                 #endregion

                 #region Full Version Checking
                 // A full licence sets both the title and the SUPPORT caption up front, so the
                 // settings button goes straight to the support link.
                 case SysLicensGeneration.LicenseStatus.FullVersion:
                     {
                         this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Full Version";
                         MainMetroShell.SettingsButtonText = "SUPPORT";
                     }
                     break;
                 #endregion
                 #region Location BoundFull version
                 // These statuses leave the title unchanged and the button reading "BUY".
                 case SysLicensGeneration.LicenseStatus.LocationbasedFullVersion:
                     {
                     }
                     break;
                 #endregion
                 #region Country bound full version
                 case SysLicensGeneration.LicenseStatus.CountryVersion:
                     {
                     }
                     break;
                 #endregion                
                 #region IP Blocked
                 case SysLicensGeneration.LicenseStatus.IPBlocked:
                     {
                     }
                     break;
                 #endregion

                 #region Not Registered
                 case SysLicensGeneration.LicenseStatus.NotRegistered:
                     {
                         // Closes without any message.
                         this.Dispose();
                     }
                     break;
                 #endregion

                 #region RegEdit Access Denied
                 // Like the location, country and IP cases, leaves the title and the BUY caption
                 // unchanged.
                 case SysLicensGeneration.LicenseStatus.AccessDenied:
                     {
                     }
                     break;
                 #endregion
             }
         }
         catch (Exception ex)
         {
         }
        }

        /// <summary>
        /// Reads the shell's caption to choose between purchase with activation and the support
        /// page. It then marks the title as the full version unless activation was cancelled.
        /// </summary>
        private void MainMetroShell_SettingsButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The button caption doubles as the licence state: the designer sets "BUY", and
                // only a licensed run or a completed activation changes it to "SUPPORT". The
                // comparison is exact and case-sensitive, so the designer text and this literal
                // must stay identical.
                if (MainMetroShell.SettingsButtonText.ToString().Equals("BUY"))
                {
                    // Both links are opened by starting the browser executable by name. If that
                    // start throws, the catch below skips the activation dialog and leaves the
                    // caption and title unchanged.
                    System.Diagnostics.Process.Start("IExplore.exe", COMMONMESSAGE.MESSAGE_BUYLINK);
                    // The purchase page opens first, then the activation dialog blocks until
                    // closed. Cancel keeps the "BUY" caption.
                    SysActivation objActivation = new SysActivation(false);
                    DialogResult result = objActivation.ShowDialog();
                    if (result == DialogResult.Cancel)
                    {
                        objActivation.Dispose();
                        return;
                    }
                    else
                    {
                        // Any result other than Cancel is taken as activation, the same rule as
                        // the expired-trial path in MainForm_Shown.
                        MainMetroShell.SettingsButtonText = "SUPPORT";
                    }
                }
                else
                {
                    System.Diagnostics.Process.Start("IExplore.exe", COMMONMESSAGE.MESSAGE_SUPPORT_LINK);
                }
                // Reached when the activation dialog was not cancelled, or when the button already
                // read "SUPPORT". A cancelled purchase returns early and keeps the current title.
                this.Text = COMMONMESSAGE.MESSAGE_CAPTION + " " + COMMONMESSAGE.MESSAGE_VERSION + "-Full Version";

            }
            catch (Exception ex)
            { }

        }
        #endregion
    }
}
