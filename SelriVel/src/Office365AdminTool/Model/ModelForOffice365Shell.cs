/*
 * Wraps two Office 365 channels for the admin UI: an Office365ShellManager that runs remote
 * PowerShell, and an EWS ExchangeService used for mailbox settings. Credentials come from the
 * parameterized constructor, the properties or ValidateUserNameAndPassWord.
 * AuthenticationOffice365 copies them into the shell manager, signs in, reads the signed-in user's
 * names and publishes them to static fields on Common.Common. Authenticate separately builds the
 * ExchangeService that AddSignature needs, so it must succeed first. Most methods catch every
 * exception and report failure as null, false or an empty string instead of throwing; some
 * UpdateUser overloads also show message boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Events;
using SelriVel.WindowPowerShellCMDLetManager;
using Microsoft.Exchange.WebServices.Data;
using DevComponents.DotNetBar;
using System.IO;
using Office365Writer;



namespace SelriVel.Office365AdminTool.Model
{
    /// <summary>
    /// Office 365 Model Class
    /// </summary>
    public class ModelForOffice365Shell
    {
        #region Data Member
        SecureString m_objSecurityPassWord = null;
        /// <summary>
        /// Plain-text credentials; both the parameterized constructor and a successful
        /// ValidateUserNameAndPassWord set them, and every AuthenticationOffice365 call copies them
        /// into the shell manager.
        /// </summary>
        string m_strO365UserName = string.Empty;
        string m_strO365UserPassword = string.Empty;
        /// <summary>
        /// These three are filled through out parameters of GetSignedUserInfo, then first and last
        /// name are replaced by a split of the display name.
        /// </summary>
        string m_strLoggedUserFirstName = string.Empty;
        string m_strLoggedUserLastName = string.Empty;
        string m_strLoggedUserDisplatName = string.Empty;

        PSCredential m_objPersistCredential = null;
        /// <summary>
        /// Read only by AddContactsToDistribution to open its own runspace, so ObjWSManConnection
        /// must be assigned before that call.
        /// </summary>
        WSManConnectionInfo m_objRemoteServerConnection = null;
        /// <summary>
        /// Built in each constructor; every PowerShell operation in this class goes through this
        /// one instance.
        /// </summary>
        Office365ShellManager m_objOffice365Shell = null;
        /// <summary>
        /// Assigned only by Authenticate; stays null until that succeeds, and AddSignature
        /// dereferences it.
        /// </summary>
        ExchangeService m_ExchangeService = null;
        /// <summary>
        /// Holds the most recent error message passed to the failure handler; it is not cleared
        /// when a later sign-in succeeds.
        /// </summary>
        public string m_strErrorWhileReadingOnlineUser = string.Empty;

        /// <summary>
        /// On Office365 UserName Get and Set
        /// </summary>
        public string O365USERNAME
        {
            get { return m_strO365UserName; }
            set { m_strO365UserName = value; }
        }
        /// <summary>
        /// On Office365 User's Password Get and Set
        /// </summary>
        public string O365USERPASSWORD
        {
            get { return m_strO365UserPassword; }
            set { m_strO365UserPassword = value; }
        }
        /// <summary>
        /// It contains connection user name and password
        /// </summary>
        public PSCredential PSCredential
        {
            get { return m_objPersistCredential; }
            set { m_objPersistCredential = value; }
        }

        /// <summary>
        /// It provides managment of remote server
        /// </summary>
        public WSManConnectionInfo ObjWSManConnection
        {
            get { return m_objRemoteServerConnection; }
            set { m_objRemoteServerConnection = value; }
        }

        /// <summary>
        /// Signature for the event this class raises when the shell manager reports that reading
        /// the signed-in user failed.
        /// </summary>
        public delegate void dOnFailInReadingUserInfo(OnFailToGetOnlineUserInfo p_objOnFailToGetOnlineUser);
        /// <summary>
        /// It Triggers When Office365 DAL not able to Read Login User Information form Server
        /// </summary>
        public event dOnFailInReadingUserInfo OnFailInReadingUserInfo;


        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ModelForOffice365Shell()
        {
            // The shell manager is created here with empty credentials, so callers must set
            // O365USERNAME and O365USERPASSWORD or call ValidateUserNameAndPassWord before
            // AuthenticationOffice365, which pushes the current values into it.
            m_objSecurityPassWord = null;
            m_strO365UserName = string.Empty;
            m_strO365UserPassword = string.Empty;
            m_strLoggedUserFirstName = string.Empty;
            m_strLoggedUserLastName = string.Empty;
            m_strLoggedUserDisplatName = string.Empty;

            m_objPersistCredential = null;
            m_objRemoteServerConnection = null;
            m_objOffice365Shell = null;
            m_ExchangeService = null;
            m_strErrorWhileReadingOnlineUser = string.Empty;
            m_objOffice365Shell = new Office365ShellManager(m_strO365UserName, m_strO365UserPassword);

            // The failure handler raises OnFailInReadingUserInfo and fills
            // m_strErrorWhileReadingOnlineUser; both constructors attach it.
            m_objOffice365Shell.OnFailInReadingUserInfo += new Office365ShellManager.dOnFailInReadingUserInfo(m_objOffice365Shell_OnFailInReadingUserInfo);
        }
        /// <summary>
        /// On Fail in Reading User Information form Office365
        /// </summary>
        /// <param name="p_strUserName"></param>
        /// <param name="p_strUsrePassWord"></param>
        /// <param name="p_strErrorMessage"></param>
        void m_objOffice365Shell_OnFailInReadingUserInfo(string p_strUserName, string p_strUsrePassWord, string p_strErrorMessage)
        {
            // Repackages the shell manager's three arguments into an OnFailToGetOnlineUserInfo and
            // forwards them to this class's own subscribers; any exception, including one thrown
            // by a subscriber, is swallowed.
            try
            {
                OnFailToGetOnlineUserInfo objOnFailToGetOnlineUser = new OnFailToGetOnlineUserInfo();
                objOnFailToGetOnlineUser.USER_NAME = p_strUserName;
                objOnFailToGetOnlineUser.USER_PASSWORD = p_strUsrePassWord;
                objOnFailToGetOnlineUser.ERROR_MESSAGE = p_strErrorMessage;
                // Stored before the event is raised, so a subscriber can already read the message
                // from the public field.
                m_strErrorWhileReadingOnlineUser = p_strErrorMessage;

                // With no subscribers the handler only records the message.
                if (OnFailInReadingUserInfo != null)
                {
                    OnFailInReadingUserInfo(objOnFailToGetOnlineUser);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Patameterized Constructor
        /// </summary>
        /// <param name="p_strO365UserName"></param>
        /// <param name="p_strO365UserPassword"></param>
        public ModelForOffice365Shell(String p_strO365UserName, string p_strO365UserPassword)
        {
            m_objSecurityPassWord = null;
            m_strO365UserName = string.Empty;
            m_strO365UserPassword = string.Empty;
            m_strLoggedUserFirstName = string.Empty;
            m_strLoggedUserLastName = string.Empty;
            m_strLoggedUserDisplatName = string.Empty;

            m_objPersistCredential = null;
            m_objRemoteServerConnection = null;
            m_objOffice365Shell = null;
            m_ExchangeService = null;
            m_strErrorWhileReadingOnlineUser = string.Empty;

            // Assigned after the reset block so the shell manager below is created with the
            // caller's credentials.
            m_strO365UserName = p_strO365UserName;
            m_strO365UserPassword = p_strO365UserPassword;
            m_objOffice365Shell = new Office365ShellManager(m_strO365UserName, m_strO365UserPassword);
            m_objOffice365Shell.OnFailInReadingUserInfo += new Office365ShellManager.dOnFailInReadingUserInfo(m_objOffice365Shell_OnFailInReadingUserInfo);

          
           
        }
        #endregion

        #region Methods

        /// <summary>
        /// It Authenticates Office Powershell with Office365
        /// </summary>
        /// <returns></returns>
        public String AuthenticationOffice365()
        {
            // Returns an empty string on success; otherwise the sign-in error, the user-info error
            // or an exception message, in that order of checking.
            try
            {
                string strReturnMessage = string.Empty;
                string strResultMessage1 = string.Empty;

                // Copied on every call so credentials changed after construction take effect.
                m_objOffice365Shell.USER_NAME = m_strO365UserName;
                m_objOffice365Shell.USER_PASSWORD = m_strO365UserPassword;

                // An empty result means the PowerShell sign-in succeeded; anything else is
                // returned unchanged.
                strReturnMessage = m_objOffice365Shell.AuthenticationOffice365();

                if (string.IsNullOrEmpty(strReturnMessage))
                {
                    // The first and last names returned here are overwritten below whenever a
                    // display name is present.
                    m_objOffice365Shell.GetSignedUserInfo(m_strO365UserName, out m_strLoggedUserFirstName, out m_strLoggedUserLastName, out m_strLoggedUserDisplatName,out strResultMessage1);
                

                    // A non-empty result from reading the user's info is returned as the error
                    // even though sign-in itself succeeded.
                    if (string.IsNullOrEmpty(strResultMessage1))
                    {
                        // With an empty display name the Common.Common fields are left as they
                        // were, yet the method still returns success.
                        if (!string.IsNullOrEmpty(m_strLoggedUserDisplatName))
                        {
                            // Splits at the first space only: "Ann Marie Lee" gives first name
                            // "Ann" and last name "Marie Lee"; "Ann " gives "Ann" and an empty
                            // last name.
                            if (m_strLoggedUserDisplatName.Contains(" "))
                            {
                                m_strLoggedUserFirstName = m_strLoggedUserDisplatName.Substring(0, m_strLoggedUserDisplatName.IndexOf(" "));
                                m_strLoggedUserLastName = m_strLoggedUserDisplatName.Substring(m_strLoggedUserDisplatName.IndexOf(" ") + 1);
                                Common.Common.LOGGED_USER_DISPLAY_NAME = m_strLoggedUserDisplatName;
                                Common.Common.LOGGED_USER_FIRST_NAME = m_strLoggedUserFirstName;
                                Common.Common.LOGGED_USER_LAST_NAME = m_strLoggedUserLastName;
                            }
                            else
                            {
                                // A single-word display name blanks both first and last name and
                                // keeps the whole value as the display name.
                                m_strLoggedUserFirstName = "";
                                m_strLoggedUserLastName = "";
                                Common.Common.LOGGED_USER_DISPLAY_NAME = m_strLoggedUserDisplatName;
                                Common.Common.LOGGED_USER_FIRST_NAME = m_strLoggedUserFirstName;
                                Common.Common.LOGGED_USER_LAST_NAME = m_strLoggedUserLastName;
                            }
                         
                        }
                    }
                    else
                    {
                        return strResultMessage1;
                    }
                }
                else
                {
                    return strReturnMessage;
                }


            }
            catch (Exception er)
            {
                // Any exception returns its message, so callers see the sign-in fail.
                return er.Message;
            }

            // Reached only when sign-in and the user-info read both returned no message.
            return string.Empty;
        }

        /// <summary>
        /// It Authenticate for Exchange Online
        /// </summary>
        /// <returns></returns>
        public bool Authenticate()
        {
            // Returns true only when a non-null ExchangeService was obtained; any exception leaves
            // it false.
            bool boolLoginFlag = false;
            try
            {

                // Office365Engine.Authenticate is called with an empty first argument, and the
                // service is Exchange 2010. A refused sign-in (no service) or any exception
                // returns false, so AddSignature must not be called unless this returned true.
                Office365Engine objEngi = new Office365Engine();
                m_ExchangeService = objEngi.Authenticate("", m_strO365UserName, m_strO365UserPassword, Office365Engine.ExchangeServerVersion.EXCHANGE2010);
                boolLoginFlag = m_ExchangeService != null;
            }
            catch (Exception)
            {
            }
            return boolLoginFlag;
        }
        /// <summary>
        /// Adds the key or overwrites its value; calling Dictionary.Add alone would throw when the
        /// key already exists. Changes stay local until UserConfiguration.Update is called.
        /// </summary>
        private void SetSettingValue(UserConfiguration owaConfig, string propName, Object propValue)  
        {  
            if (owaConfig.Dictionary.ContainsKey(propName))  
            {  
                owaConfig.Dictionary[propName] = propValue;  
            }  
            else  
            {  
                owaConfig.Dictionary.Add(propName, propValue);  
            }  
        }

        /// <summary>
        /// It Updates user information For Office365
        /// </summary>
        /// <param name="p_UpdateTypeType"></param>
        /// <param name="p_UserToUpdate"></param>
        /// <returns></returns>
        public string UpdateUser(SelriVel.WindowPowerShellCMDLetManager.CommonMember.UserOpertaionType p_UpdateTypeType, CommonMember.AddUserInfoMaintatiner p_UserToUpdate)
        {
            // Runs the user operation and reports the outcome in a message box; the returned
            // string is the cmdlet output, which is empty when the operation throws before
            // producing any.
            string strCMDLetResult = string.Empty;
            try
            {
                string strReturnMessage = m_objOffice365Shell.UserOperation(p_UpdateTypeType, p_UserToUpdate,out strCMDLetResult);

                // An empty return message from UserOperation means success.
                if (string.IsNullOrEmpty(strReturnMessage))
                {
                    // Both branches show the same success message; strCMDLetResult only affects
                    // what is returned.
                    if (!string.IsNullOrEmpty(strCMDLetResult))
                    {
                        MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_USER_UPDATED_SUCCESSFULLY, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information  );
                    }
                    else
                    {
                        MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_USER_UPDATED_SUCCESSFULLY, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                   
                   
                }
                else
                {
                    // The shell manager's error text is shown verbatim with an error icon.
                    MessageBoxEx.Show(strReturnMessage, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              
            }
            catch (Exception) { }
            return strCMDLetResult;

        }
        /// <summary>
        /// This is Overrloaded method of UpdateUser
        /// </summary>
        /// <param name="p_UpdateTypeType"></param>
        /// <param name="p_UserToUpdate"></param>
        /// <param name="p_UpdatesUserListFromCSVFlag"></param>
        /// <returns></returns>
        public string UpdateUser(SelriVel.WindowPowerShellCMDLetManager.CommonMember.UserOpertaionType p_UpdateTypeType, CommonMember.AddUserInfoMaintatiner p_UserToUpdate,bool p_UpdatesUserListFromCSVFlag)
        {
            // Unlike the two-argument overload, shows no message box and discards UserOperation's
            // error message, so the caller sees only the cmdlet output.
            string strCMDLetResult = string.Empty;
            try
            {
                m_objOffice365Shell.UserOperation(p_UpdateTypeType, p_UserToUpdate, out strCMDLetResult);

            }
            catch (Exception) { return strCMDLetResult; }
            return strCMDLetResult;

        }
        /// <summary>
        /// It Closes Run Space
        /// </summary>
        public void CloseRunSpace()
        {
            try
            {
                // Exceptions from closing are swallowed, so calling this when no runspace is open
                // has no visible effect.
                m_objOffice365Shell.CloseRunSpace();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// It Adds Disclaimer for Office365 Outlook User
        /// </summary>
        /// <param name="p_strRoleName"></param>
        /// <param name="p_strHTMLText"></param>
        /// <returns></returns>
        public bool AddDisclaimer(string p_strRoleName, string p_strHTMLText)
        {
            // Mirrors the shell manager's result; an exception is reported as false.
            bool flagStatus = false;
            
            try
            {
                

                if (m_objOffice365Shell.AddDisclaimer(p_strRoleName, p_strHTMLText))
                {
                    flagStatus = true;
                }
                else
                {
                    flagStatus = false;
                }
            }
            catch (Exception)
            {
                flagStatus = false;
                
            }
            return flagStatus;
        }

        /// <summary>
        /// It Applies Signature on Office365 Outlook User
        /// </summary>
        /// <param name="html"></param>
        /// <param name="p_strUserEmailIDToApply"></param>
        /// <returns></returns>
        public bool AddSignature(string html,string p_strUserEmailIDToApply)
        {
            // Requires a prior successful Authenticate; while m_ExchangeService is null, the
            // resulting exception is caught and false is returned. Any failure to bind or save
            // also returns false.
            try
            {
                // Impersonates the target mailbox by SMTP address; the setting stays on the shared
                // service, so later EWS calls through it act as this user until it is changed.
                m_ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, p_strUserEmailIDToApply);  
                // Binds the OWA.UserOptions configuration in the mailbox root, loading only its
                // dictionary, which is where the signature keys live.
                UserConfiguration owaConfig = UserConfiguration.Bind(m_ExchangeService, "OWA.UserOptions", WellKnownFolderName.Root, UserConfigurationProperties.Dictionary);  
  
                // Turning on autoaddsignature makes OWA insert the stored HTML signature into new
                // messages.
                SetSettingValue(owaConfig, "autoaddsignature", true);  
                SetSettingValue(owaConfig, "signaturehtml", html);  
                // Saves both staged dictionary changes to the server in one call.
                owaConfig.Update();  
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// It retrives All Users Information From the Remote Server
        /// </summary>
        /// <returns></returns>
        public Collection<PSObject> GetAllUsersInfo()
        {
            // Returns null when the shell manager throws, so callers must check for null as well
            // as an empty collection.
            Collection<PSObject> objData = null;
            try
            {
                objData = m_objOffice365Shell.GetAllUsersInfo();
            }
            catch (Exception)
            {
            }

            return objData;
        }
        /// <summary>
        /// It Retrives Mail Box Server Information From Remote Server
        /// </summary>
        /// <returns></returns>
        public Collection<PSObject> GetAllMailBoxes()
        {
            // Returns null on any exception, like GetAllUsersInfo.
            Collection<PSObject> objData = null;
            try
            {
                objData = m_objOffice365Shell.GetAllMailBoxes();
            }
            catch (Exception)
            {
            }

            return objData;
        }
        /// <summary>
        /// It Retrives the MailBox Statistics from the Remote Server
        /// </summary>
        /// <param name="p_strName"></param>
        /// <returns></returns>
        public Collection<PSObject> GetStatisicsInformationForMailBox(string p_strName)
        {
            // p_strName is passed straight to the shell manager; null is returned if the lookup
            // throws.
            Collection<PSObject> objData = null;
            try
            {
                objData = m_objOffice365Shell.GetMailBoxStatistics(p_strName);
            }
            catch (Exception)
            {
            }

            return objData;
        }
        /// <summary>
        /// It is an experimental method to check Adding Contact to Distribution Group.
        /// </summary>
        public void AddContactsToDistribution()
        {
            // Calls the shell manager's version first, then opens a separate runspace on
            // m_objRemoteServerConnection and runs Add-DistributionGroupMember with a fixed group
            // and member.
            try
            {
                //Add Contact
                m_objOffice365Shell.AddContactsToDistributionGroup();
                // The runspace and the PowerShell instance are disposed by their using blocks even
                // when Invoke throws; errors are only written to the console.
                using (Runspace rs = RunspaceFactory.CreateRunspace(m_objRemoteServerConnection))
                {
                    rs.Open();
                    using (PowerShell powerShell = PowerShell.Create())
                    {
                        powerShell.Runspace = rs;
                        powerShell.AddCommand("Add-DistributionGroupMember");
                        powerShell.AddParameter("Identity", "GroupOne");
                        powerShell.AddParameter("Member", "sample.member@sampletenant.example");
                        powerShell.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace + ex.Message);
            }
        }
        /// <summary>
        /// It is an experimental method to check Adding Contact to GDL.
        /// </summary>
        public void AddContactToGlobalDistributionList()
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace + ex.Message);
            }
        }
        /// <summary>
        /// It Validates User Name and Password
        /// </summary>
        /// <param name="p_strUserName"></param>
        /// <param name="p_strPassword"></param>
        /// <returns></returns>
        public bool ValidateUserNameAndPassWord(string p_strUserName, string p_strPassword)
        {
            bool boolUserValidateFlag = false;
            try
            {
                if (string.IsNullOrEmpty(p_strUserName) || string.IsNullOrEmpty(p_strPassword))
                {
                    return false;
                }
                if (!p_strUserName.Contains("@"))
                {
                    return false;
                }
                if (!p_strUserName.ToLower().EndsWith(".onmicrosoft.com"))
                {
                    return false;
                }
                // Credentials are stored only after every check passes, so a rejected pair leaves
                // the previous values in place.
                boolUserValidateFlag = true;
                this.m_strO365UserName = p_strUserName;
                this.m_strO365UserPassword = p_strPassword;
            }
            catch (Exception)
            {
                return boolUserValidateFlag;
            }
            return boolUserValidateFlag;
        }

        /// <summary>
        /// It Update the Office365 User
        /// </summary>
        /// <param name="userEntry"></param>
        /// <returns></returns>
        internal string UpdateUser(CommonMember.AddExternalUserInfoMaintatiner userEntry)
        {
            // Adds an external contact to the global address list: a non-null, non-empty result
            // collection counts as success. A message box and a status string report the outcome;
            // an exception returns an empty string and shows nothing.
            string strReturnMessage = string.Empty;
            try
            {
                Collection<PSObject> objListrecord = m_objOffice365Shell.AddExternalContactToGDL(userEntry);

                // A null result and an empty result are both reported as failure.
                if (objListrecord!=null)
                    {
                        if (objListrecord.Count != 0)
                        {
                            MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_USER_ADDED_GLOBALBOOK, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information );
                            strReturnMessage = "Contact Added Successfully.";
                        }
                        else
                        {
                            MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_FAILED_TO_ADD_USER_GAB, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
                            strReturnMessage = "Failed To Add Contact.";
                        }
                        
                    }
                    else
                    {
                        MessageBoxEx.Show(COMMONMESSAGE.MESSAGE_FAILED_TO_ADD_USER_GAB, COMMONMESSAGE.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
                        strReturnMessage = "Failed To Add Contact.";
                    }

            }
            catch (Exception) { }
            return strReturnMessage;
        }
        /// <summary>
        /// It Update Method
        /// </summary>
        /// <param name="userEntry"></param>
        /// <param name="p_CSVImport"></param>
        /// <returns></returns>
        internal string UpdateUser(CommonMember.AddExternalUserInfoMaintatiner userEntry, bool p_CSVImport)
        {
            // Same success rule as the one-argument overload, but it shows no message box;
            // p_CSVImport is never read and only selects this overload.
            string strReturnMessage = string.Empty;
            try
            {
                Collection<PSObject> objListrecord  = m_objOffice365Shell.AddExternalContactToGDL(userEntry);
                // A null or empty collection yields "Failed To Add Contact."; an exception leaves
                // the result empty.
                if (objListrecord != null)
                    {
                        if (objListrecord.Count != 0)
                        {
                            strReturnMessage = "Contact Added Successfully.";
                        }
                        else
                        {
                            strReturnMessage = "Failed To Add Contact.";
                        }

                    }
                    else
                    {
                        strReturnMessage = "Failed To Add Contact.";
                    }

               
            }
            catch (Exception) { }
            return strReturnMessage;
        }
        #endregion


    }
}
