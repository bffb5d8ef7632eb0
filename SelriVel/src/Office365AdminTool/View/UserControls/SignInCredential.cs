/*
 * Runs the sign-in screen: a click asks PresenterSignInCredential to check the typed input, and
 * only if it passes is the remote sign-in started on a BackgroundWorker. While it runs, the button
 * and both text boxes are disabled and the wait picture is shown. The worker stores the
 * presenter's message in a field, and the completion handler, on the UI thread, restores the
 * controls and raises either OnValidateFailure with that message or, after saving the user name,
 * OnAuthenticateSuccess with both credentials.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Events;
using SelriVel.Office365AdminTool.Presenter.UserControls;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    /// <summary>
    /// Sign-in screen: checks the user name and password, signs in to Office 365 in the background
    /// and reports the result through OnAuthenticateSuccess / OnValidateFailure (ViewManager
    /// forwards both to MainForm).
    /// </summary>
    public partial class SignInCredential : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        private const string CLASS_NAME = "SignInCredential";
        private const string MESSAGE_INVALID_CREDENTIAL = "Please enter your user name (ending with .onmicrosoft.com) and password.";
        PresenterSignInCredential m_objPresenterSignInCredential;
        System.ComponentModel.BackgroundWorker m_objWorkerForSignIn;
        /// <summary>
        /// Written by the worker thread in DoWork and read in the completion handler once the
        /// worker has finished; an empty or null value counts as a successful sign-in.
        /// </summary>
        private string m_strAuthenticationMessage = string.Empty;
        #endregion
        #region DELEGATES AND EVENTS
        public delegate void OnSuccessToAuthemticate(OnSucessAuthenticationEventArgs p_obj);
        public delegate void OnFailureToValidate(OnFailureToValidateEventArgs p_obj);
        public event OnSuccessToAuthemticate OnAuthenticateSuccess;
        public event OnFailureToValidate OnValidateFailure;
        #endregion
        #region Contructor
        public SignInCredential()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                InitializeComponent();
                // The presenter creates the model that every screen shares after sign-in.
                m_objPresenterSignInCredential = new PresenterSignInCredential(this);
                // Fills the box with the stored user name at start-up. Any exception here is only
                // logged, so the control is still built even if the presenter was not created.
                txtUserName.Text = m_objPresenterSignInCredential.GetValueOfUserNameFromStoredFile();
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region Functions
        public string GetValueEnterFromUserName()
        {
            return txtUserName.Text.Trim();
        }
        public string GetValueEnterFromTextBoxPassWord()
        {
            // Not trimmed: spaces are kept as part of the password.
            return txtPassword.Text;
        }
        private void RaiseValidateFailure(string p_strMessage)
        {
            // With no subscriber the message is dropped without any notice.
            if (OnValidateFailure != null)
                OnValidateFailure(new OnFailureToValidateEventArgs(p_strMessage));
        }
        /// <summary>
        /// The button is held and the wait picture shown while the sign-in runs.
        /// </summary>
        private void SetSignInProgress(bool p_bInProgress)
        {
            // Disabling the button keeps a second click from starting another worker and replacing
            // the field while a sign-in is still running.
            btnSignIn.Enabled = !p_bInProgress;
            txtUserName.Enabled = !p_bInProgress;
            txtPassword.Enabled = !p_bInProgress;
            pictureBoxSigningIn.Visible = p_bInProgress;
        }
        #endregion
        #region Routed Events
        void btnSignIn_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnSignIn_Click";
            try
            {
                // When the presenter rejects the input, only the fixed message is raised and no
                // worker is started.
                if (!m_objPresenterSignInCredential.SignInButtonAfterClick())
                {
                    RaiseValidateFailure(MESSAGE_INVALID_CREDENTIAL);
                    return;
                }
                SetSignInProgress(true);
                // The remote sign-in runs on a worker, so the window keeps painting meanwhile.
                m_objWorkerForSignIn = new System.ComponentModel.BackgroundWorker();
                m_objWorkerForSignIn.DoWork += new DoWorkEventHandler(m_objWorkerForSignIn_DoWork);
                m_objWorkerForSignIn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objWorkerForSignIn_RunWorkerCompleted);
                m_objWorkerForSignIn.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // Restores the controls after an unexpected error, so the user can try again.
                SetSignInProgress(false);
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        void m_objWorkerForSignIn_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread. The result is handed over through the field rather than
            // through e.Result.
            m_strAuthenticationMessage = m_objPresenterSignInCredential.AuthenticateUserAndPassWord();
        }
        void m_objWorkerForSignIn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            String strMethodName = "m_objWorkerForSignIn_RunWorkerCompleted";
            // The completion is brought to the UI thread when no synchronization context did so.
            if (this.InvokeRequired)
            {
                // Calls this same handler again on the UI thread with the same arguments; the
                // current call then returns without doing anything.
                this.BeginInvoke(new RunWorkerCompletedEventHandler(m_objWorkerForSignIn_RunWorkerCompleted), new Object[] { sender, e });
                return;
            }
            try
            {
                // The controls are enabled again on both outcomes, before any event is raised.
                SetSignInProgress(false);
                // A message means the sign-in failed; an empty one means signed in.
                if (!string.IsNullOrEmpty(m_strAuthenticationMessage))
                {
                    RaiseValidateFailure(m_strAuthenticationMessage);
                    return;
                }
                // The user name is saved only after a successful sign-in.
                m_objPresenterSignInCredential.SaveUserNameValue(GetValueEnterFromUserName());
                if (OnAuthenticateSuccess != null)
                    OnAuthenticateSuccess(new OnSucessAuthenticationEventArgs(GetValueEnterFromUserName(), GetValueEnterFromTextBoxPassWord()));
            }
            catch (Exception ex)
            {
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion
    }
}
