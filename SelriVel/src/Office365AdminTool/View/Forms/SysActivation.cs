/*
 * Runs a license activation dialog with two modes, chosen by the radio buttons. In register mode
 * the user browses to a .lic file. Activate then deletes every .Lic file beside the executable,
 * copies the chosen file there and closes with DialogResult.OK. In get-file mode, selecting the
 * mode picks up the path of a .Lic file already beside the executable, and Activate mails it as an
 * attachment with the typed purchase email and order ID. m_strSrcFilePath is the state the browse,
 * radio and activate handlers share, so a file must be browsed or the mode selected before
 * Activate is pressed. Errors are logged through the shared static logger, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using SelriVel.Office365AdminTool.Common; 
using PelneFen;
using PrinoVex.Gadgets;
using Logger;

namespace SelriVel.Office365AdminTool.View.Forms
{
    public partial class SysActivation : Form
    {
        /// <summary>
        /// Passed to every LogError call as the class name; each constructor sets it.
        /// </summary>
        string m_strClassName = "";
        /// <summary>
        /// m_strSrcFilePath is set by BtnBrowse_Click in register mode and by
        /// rbtGetLicensFile_CheckedChanged in get-file mode, and btnActivate_Click reads it in both
        /// modes.
        /// </summary>
        string m_strSrcFilePath = null, m_strPurchaseEmailIId = null, m_strPurcaseOrderID = null;        
        public ClassResourceManager m_objLocalManager=null;
        /// <summary>
        /// Static, so one logger is shared by every instance of the form.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");
        /// <summary>
        /// Folder holding the executing assembly; license files are searched for, deleted and
        /// written here.
        /// </summary>
        string m_ExeApplictionPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Picks the testing (true) or release (false) recipient and CC lists when mailing; it
        /// stays true unless a constructor taking p_QABuild sets it.
        /// </summary>
        bool m_TestBuild = true;
        /// <summary>
        /// Set only when the user confirms Cancel, so the caller can tell a cancelled close from
        /// one through Activate, which sets DialogResult.OK instead.
        /// </summary>
        public bool CancelClicked = false;

        public SysActivation()
        {
            m_strClassName = "SysActivation";
            InitializeComponent();            
        }
        public SysActivation(bool p_QABuild)
        {
            m_strClassName = "SysActivation";
            InitializeComponent();            
            this.m_TestBuild = p_QABuild;
            
        }
        public SysActivation(ClassResourceManager p_objLocalManager, bool p_QABuild)
        {
            m_strClassName = "SysActivation";
            this.m_objLocalManager = p_objLocalManager;
            InitializeComponent();
            // Called after InitializeComponent so the controls exist when strings are applied.
            initLocalizationStrings();
            this.m_TestBuild = p_QABuild;
        }

        public void initLocalizationStrings()
        {
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog leaves both the text box and m_strSrcFilePath at their
                // previous values.
                OpenFileDialog openfiledialogsw = new OpenFileDialog();
                openfiledialogsw.Filter = "Licences File(*.Lic)|*.lic";
                DialogResult dr = openfiledialogsw.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    txtBxFullLicensePath.Text = openfiledialogsw.FileName.ToString();
                    m_strSrcFilePath = openfiledialogsw.FileName.ToString();
                    
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "BtnBrowse_Click", Ex);
            }

        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // For a source of C:\Downloads\trial.lic, FileName is "trial" and desPath is the
            // application folder joined with "trial.Lic".
            string FileName = Path.GetFileNameWithoutExtension(m_strSrcFilePath);
            string desPath = Path.Combine(m_ExeApplictionPath, FileName + @".Lic");

            try
            {
                if (this.rdBtnRegisterLic.Checked)
                {
                    if (!string.IsNullOrEmpty(m_strSrcFilePath))
                    {
                        // Clears existing .Lic files first, so that when every deletion succeeds
                        // the copied license is the only one GetLicenseFile can find.
                        FindAndDeleteLicense();

                        // Overwrite is true, so a file of the same name is replaced instead of the
                        // copy throwing.
                        File.Copy(this.m_strSrcFilePath, desPath, true);
                        MessageBox.Show(COMMONMESSAGE.UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY, "PrinoVex License Generator", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Sets the activation flag, then closes with OK so a ShowDialog caller
                        // sees success.
                        MessageClassLic.ActivalteLic = true;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(COMMONMESSAGE.UTIL_MSG_SELECT_LICENSE_FILE, "PrinoVex License Generator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Util.ShowAlert(COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.UTIL_MSG_SELECT_LICENSE_FILE, Choice.OK, IconType.WARNING);
                    }

                }
                else if (rbtGetLicensFile.Checked)
                {
                    string lstrEmailID = null, lstrCCAddress = null;
                    m_strPurcaseOrderID = txtBoxPurchaseOrderID.Text;
                    m_strPurchaseEmailIId = TxtBoxPurchaseEmailID.Text;

                    // All three values must be non-empty, though whitespace-only text passes this
                    // check. In this mode m_strSrcFilePath comes from GetLicenseFile, so it is
                    // null when no .Lic file was beside the executable when the mode was selected.
                    if (!string.IsNullOrEmpty(this.m_strSrcFilePath) && !string.IsNullOrEmpty(this.m_strPurcaseOrderID) && !string.IsNullOrEmpty(this.m_strPurchaseEmailIId))
                    {
                        System.Net.Mail.MailMessage mailmsg = new System.Net.Mail.MailMessage();
                        System.Net.Mail.SmtpClient smtpclient = new System.Net.Mail.SmtpClient();

                        try
                        {
                            mailmsg.From = new System.Net.Mail.MailAddress(MessageClassLic.FromAddress, "License Info");

                            // The recipient list depends on m_TestBuild.
                            if (this.m_TestBuild)
                                lstrEmailID = MessageClassLic.ToAddress_Testing;
                            else
                                lstrEmailID = MessageClassLic.ToAddress_Release;

                            char[] seperator = { ',' };
                            string[] time = lstrEmailID.Split(seperator);
                            for (int i = 0; i < time.Length; i++)
                            {
                                try
                                {
                                    mailmsg.To.Add(new System.Net.Mail.MailAddress(time[i]));
                                }
                                catch(Exception ex)
                                {
                                    m_objLogFile.LogError(m_strClassName, "btnActivate_Click", ex);
                                }
                            }

                            // CC addresses follow the same test/release choice and the same
                            // per-entry skip on invalid addresses.
                            if (this.m_TestBuild)
                                lstrCCAddress = MessageClassLic.CCAddress_Testing;
                            else
                                lstrCCAddress = MessageClassLic.CCAddress_Release;

                            string[] CCTime = lstrCCAddress.Split(seperator);
                            for (int i = 0; i < CCTime.Length; i++)
                            {
                                try
                                {
                                    mailmsg.CC.Add(new System.Net.Mail.MailAddress(CCTime[i]));
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(m_strClassName, "btnActivate_Click", ex);
                                }
                            }

                            mailmsg.Subject = MessageClassLic.Subject;

                            mailmsg.IsBodyHtml = false;

                            // Purchase details are appended as plain text after the configured
                            // body, with the order ID on its own line.
                            mailmsg.Body = MessageClassLic.BodyMessage + "Email ID :" + this.m_strPurchaseEmailIId + "\nOrder ID : " + this.m_strPurcaseOrderID;

                            // The stream is handed to the attachment; disposing mailmsg in the
                            // finally block disposes its attachments and so closes the file.
                            System.IO.FileStream attachmentstream = new System.IO.FileStream(this.m_strSrcFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            // The attachment name uses the source file's base name with a .Lic
                            // extension.
                            System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(attachmentstream, FileName + ".Lic", "application/octet-stream");

                            mailmsg.Attachments.Add(attachment);

                            smtpclient.Host = MessageClassLic.SmtpHostName;
                            smtpclient.Port = 25;
                            smtpclient.Credentials = new System.Net.NetworkCredential(MessageClassLic.FromAddress, MessageClassLic.Password);
                            
                            smtpclient.EnableSsl = true;

                            // Send blocks the UI thread until the server answers or fails. A
                            // failure lands in the catch below, which logs it and shows the
                            // unable-to-send alert.
                            smtpclient.Send(mailmsg);

                            Util.ShowAlert(COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.UTIL_MSG_WILL_GET_LICENSE_AFTER_VERIFICATION, Choice.OK, IconType.INFORMATION);
                        }
                        catch (Exception error)
                        {
                            m_objLogFile.LogError(m_strClassName, "btnActivate_Click", error);
                            Util.ShowAlert(COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE, Choice.OK, IconType.WARNING);
                        }
                        finally
                        {
                            mailmsg.Dispose();
                        }

                    }
                    else
                    {
                        MessageBox.Show(COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, "PrinoVex License Generator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Util.ShowAlert(COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, Choice.OK, IconType.ERROR);
                    }
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "btnActivate_Click", Ex);
            }
        }

        /// <summary>
        /// Deletes every .Lic file at the top level of the application folder. The first file that
        /// fails to delete stops the loop, and the error is only logged, so the caller carries on
        /// with the copy.
        /// </summary>
        private void FindAndDeleteLicense()
        {
            try
            {
                string[] files = Directory.GetFiles(m_ExeApplictionPath, "*.Lic", SearchOption.TopDirectoryOnly);
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "FindAndDeleteLicense", Ex);
            }
        }

        /// <summary>
        /// Returns the last path in the Directory.GetFiles result, or null if the folder has no
        /// .Lic file or the search throws; with several license files only one of them is used.
        /// </summary>
        private string GetLicenseFile()
        {
            string LicenseFilePath = null;
            try
            {
                string[] files = Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "*.Lic", SearchOption.TopDirectoryOnly);
                if (null != files)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        LicenseFilePath = files[i].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "GetLicenseFile", Ex);
            }
            return LicenseFilePath;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes only on Yes; No returns and keeps the form open with its entries intact.
                if (DialogResult.Yes == Util.ShowAlert(COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.MESSAGE_CAPTION, COMMONMESSAGE.MESSAGE_MAIN_FORM_CLOSE, Choice.YESNO, IconType.WARNING))
                {
                    
                    this.CancelClicked = true;
                    this.Close();
                }
                else
                {
                    return;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "btnCancel_Click", Ex);
            }
        }

        /// <summary>
        /// Applies the get-file layout: the browse controls are disabled and the purchase fields
        /// enabled. m_strSrcFilePath is replaced by the license found beside the executable,
        /// dropping any browsed path.
        /// </summary>
        private void rbtGetLicensFile_CheckedChanged(object sender, EventArgs e)
        {
           
            try
            {
                txtBxFullLicensePath.Enabled = false;
                BtnBrowse.Enabled = false;
                TxtBoxPurchaseEmailID.Enabled = true;
                txtBoxPurchaseOrderID.Enabled = true;
                this.m_strSrcFilePath = GetLicenseFile();
                // When nothing is found, the placeholder text is only displayed; m_strSrcFilePath
                // stays null, so Activate asks for all details.
                if (!string.IsNullOrEmpty(this.m_strSrcFilePath))
                    txtBoxDemoLicenseFilePath.Text = m_strSrcFilePath;
                else
                    txtBoxDemoLicenseFilePath.Text = "Unable to find license file.";

            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "rbtGetLicensFile_CheckedChanged", Ex);
            }
        }

        /// <summary>
        /// Restores the register layout and clears the found-license text; m_strSrcFilePath keeps
        /// whatever get-file mode last stored.
        /// </summary>
        private void rdBtnRegisterLic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtBxFullLicensePath.Enabled = true;
                BtnBrowse.Enabled = true;
                TxtBoxPurchaseEmailID.Enabled = false;
                txtBoxPurchaseOrderID.Enabled = false;
                txtBoxDemoLicenseFilePath.Text = null;
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "rbtGetLicensFile_CheckedChanged", Ex);
            }
        }

        /// <summary>
        /// The designer sets rdBtnRegisterLic.Checked before attaching its CheckedChanged handler,
        /// so that handler does not run for the initial state; Load applies the same register
        /// layout instead.
        /// </summary>
        private void SysActivation_Load(object sender, EventArgs e)
        {
            try
            {
                if (rdBtnRegisterLic.Checked)
                {
                    txtBxFullLicensePath.Enabled = true;
                    BtnBrowse.Enabled = true;
                    TxtBoxPurchaseEmailID.Enabled = false;
                    txtBoxPurchaseOrderID.Enabled = false;
                    txtBoxDemoLicenseFilePath.Text = null;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(m_strClassName, "SysActivation_Load", Ex);
            }
        }
    }
}
