/*
 * Collects a rule name and rich-text disclaimer, then hands them to the presenter, which receives
 * this view in the constructor. Save validates both fields and locks the buttons while the
 * presenter converts the RTF to HTML and adds it. It then reports success or failure in a message
 * box. Exceptions are logged through the shared logger rather than shown.
 */
using System;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using DevComponents.DotNetBar;

namespace SelriVel.Office365AdminTool.View.UserControls
{
    public partial class AddDisclaimerText : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region VARIABLES
        private const string CLASS_NAME = "AddDisclaimerText";
        /// <summary>
        /// Assigned after the controls are built and the header is set, so the presenter gets a
        /// fully initialized view.
        /// </summary>
        PresenterAddDisclaimerText m_objPresenterAddDisclaimerText;
        #endregion

        #region Contructor
        public AddDisclaimerText()
        {
            String strMethodName = CLASS_NAME;
            try
            {
                InitializeComponent();
                lblUserName.Text = Common.Common.SetString();
                DisclaimerRichTextBox.BorderStyle = BorderStyle.None;
                this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                m_objPresenterAddDisclaimerText = new PresenterAddDisclaimerText(this);
            }
            catch (Exception ex)
            {
                // Construction errors are logged and swallowed, so the panel can still appear
                // partly set up.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Routed Events
        void btnHome_Click(object sender, EventArgs e)
        {
            Common.Common.m_objCommonViewMgr.NavigateTo(VIEW_TYPE_NAME.MainForm, VIEW_TYPE_NAME.CMDLetsSupport);
        }

        /// <summary>
        /// Checks the rule name and the text, converts the text to HTML and adds it as a new
        /// transport rule; the presenter disables the earlier rules first.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            String strMethodName = "btnSave_Click";
            String strHTMLText = String.Empty;
            try
            {
                // Trimming makes a whitespace-only name such as "   " count as empty, so the
                // method returns before any button is disabled.
                if (string.IsNullOrEmpty(txtRuleName.Text.Trim()))
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_ROLE_NAME_ERROR, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrEmpty(DisclaimerRichTextBox.Text.Trim()))
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_RICH_TEXT_BOX_VALUE_ERROR, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ButtonVisibility(false);
                pictureBoxApplyDisclaimer.Visible = true;
                // The work below runs on the UI thread, so pending messages are pumped here to
                // paint the disabled buttons and busy picture before the calls block.
                Application.DoEvents();
                // The Rtf property is passed rather than Text, so formatting reaches the
                // converter.
                strHTMLText = m_objPresenterAddDisclaimerText.ConvertRTFTextToHTML(DisclaimerRichTextBox.Rtf);
                bool bAdded = m_objPresenterAddDisclaimerText.AddDisclaimerToUser(txtRuleName.Text.Trim(), strHTMLText);
                // Hidden before the result dialog so the busy picture does not stay up behind it.
                pictureBoxApplyDisclaimer.Visible = false;
                if (bAdded)
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_DISCLAIMER_ADDED_SUCCESSFULLY, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_ERROR_ADDING_DISCLAIMER, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // No message box is shown here; the user only sees the buttons re-enabled.
                Common.Common.m_objLogger.Error(CLASS_NAME + strMethodName + ex.Message + ex.StackTrace);
            }
            finally
            {
                // The finally block also runs after the validation returns, re-enabling buttons
                // that were never disabled.
                pictureBoxApplyDisclaimer.Visible = false;
                ButtonVisibility(true);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Home and Save are enabled or disabled together while the rule is written.
        /// </summary>
        public void ButtonVisibility(bool p_IsVisible)
        {
            // Despite the parameter name, only Enabled changes; the buttons stay visible.
            btnHome.Enabled = p_IsVisible;
            btnSave.Enabled = p_IsVisible;
        }
        #endregion
    }
}
