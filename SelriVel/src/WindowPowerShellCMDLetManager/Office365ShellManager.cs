/*
 * Drives Office 365 administration through PowerShell along two paths. Creating, updating and
 * listing users import the MSOnline module into a fresh local runspace on each call, and run
 * Connect-MsolService before the user cmdlet in that same runspace. Mailbox, contact, statistics,
 * sign-in lookup and disclaimer work instead reuse one PowerShell object bound to a remote
 * Exchange session. AuthenticationOffice365 opens that session from the stored user name and
 * password through CreatePowershellCMDSnapIn, and CloseRunSpace ends it. Most methods log
 * exceptions and report failure as a message, null or false; GetAllUsersInfo rethrows, and reports
 * command errors through OnFailInReadingUserInfo.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace SelriVel.WindowPowerShellCMDLetManager
{
    public class Office365ShellManager
    {
        #region Variables Holder.
        private const string CLASS_NAME = "Office365ShellManager";

        /// <summary>
        /// Plain-text user name and password. Each credential-building method copies the password
        /// into a new SecureString, so both must be set before AuthenticationOffice365,
        /// UserOperation or GetAllUsersInfo runs.
        /// </summary>
        private string m_strUserName;
        private string m_strPassword;
        /// <summary>
        /// Set by AuthenticationOffice365 or by the properties. CreatePowershellCMDSnapIn,
        /// AddContactsToDistributionGroup and CreateRunSpace open their runspaces on this
        /// connection, and CloseRunSpace reads it.
        /// </summary>
        private PSCredential m_objPersistCredential;
        private WSManConnectionInfo m_objRemoteServerConnection;
        /// <summary>
        /// Replaced with a fresh SecureString on each credential-building call, so characters
        /// appended on one call never pile onto another's.
        /// </summary>
        private SecureString m_objSecurityPassWord;
        /// <summary>
        /// Shared session pair: set by CreatePowershellCMDSnapIn (or the POWERSHELL_SNAPIN setter),
        /// and null until then. Methods that declare a local named runspace use that local and not
        /// this field.
        /// </summary>
        private PowerShell m_PowerShellSnapIn;
        private Runspace runspace;
        #endregion Variables Holder.

        #region Property Holder
        /// <summary>
        /// UserOperation and GetAllUsersInfo read this property for their MSOnline credential,
        /// while AuthenticationOffice365 reads the field directly; both see the same value.
        /// </summary>
        public string USER_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_strUserName = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strUserName; }
        }
        /// <summary>
        /// Changing this after AuthenticationOffice365 leaves the stored credential and open
        /// session unchanged until AuthenticationOffice365 is called again.
        /// </summary>
        public string USER_PASSWORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_strPassword = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strPassword; }
        }
        /// <summary>
        /// Holds the credential from AuthenticationOffice365; the MSOnline methods build their own
        /// and never read this.
        /// </summary>
        public PSCredential PSCredential
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_objPersistCredential = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_objPersistCredential; }
        }
        /// <summary>
        /// Lets a caller supply connection info directly; CreatePowershellCMDSnapIn must then be
        /// called to open the shared session on it.
        /// </summary>
        public WSManConnectionInfo ObjWSManConnection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_objRemoteServerConnection = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_objRemoteServerConnection; }
        }
        /// <summary>
        /// Whatever object is set here is what the shared-session methods clear, fill and invoke;
        /// setting it does not change the runspace field.
        /// </summary>
        public PowerShell POWERSHELL_SNAPIN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_PowerShellSnapIn = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_PowerShellSnapIn; }
        }
        /// <summary>
        /// Handlers receive the stored user name and password, plus the text of the first error the
        /// failing command wrote.
        /// </summary>
        public delegate void dOnFailInReadingUserInfo(string p_strUserName, String m_strUsrePassWord, string m_strErrorMessage);
        /// <summary>
        /// Raised only by GetAllUsersInfo, at most once per call, when Connect-MsolService or
        /// Get-MsolUser writes to its error stream.
        /// </summary>
        public event dOnFailInReadingUserInfo OnFailInReadingUserInfo;
        #endregion Property Holder

        /// <summary>
        /// Leaves user name and password empty, so they must be set through the properties before
        /// anything builds a credential.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Office365ShellManager()
        { 
            m_strUserName = string.Empty;
            m_strPassword = string.Empty;
            m_objPersistCredential = null;
            m_objRemoteServerConnection = null;
            m_objSecurityPassWord = null;
            m_PowerShellSnapIn = null;
            runspace = null;
            // The method name used here is the class name, so log entries from a constructor read
            // Office365ShellManager:Office365ShellManager.
            string l_strMethodName = CLASS_NAME;
            try
            {
                // LogStarter is the first touch of LogWriter, so it triggers the logger's static
                // setup.
                CommonMethodHolder.LogWriter.LogStarter();
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
            }
        }

        /// <summary>
        /// Stores the values as given, without checks; nothing connects until
        /// AuthenticationOffice365 or an MSOnline method is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Office365ShellManager(string p_strUserName, string p_strPassword)
        {
            m_strUserName = string.Empty;
            m_strPassword = string.Empty;
            m_objPersistCredential = null;
            m_objRemoteServerConnection = null;
            m_objSecurityPassWord = null;
            m_PowerShellSnapIn = null;
            runspace = null;
            string l_strMethodName = CLASS_NAME;
            try
            {
                CommonMethodHolder.LogWriter.LogStarter();
                m_strUserName = p_strUserName;
                m_strPassword = p_strPassword;
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
            }
        }

        //Method to Authenticate the login.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string AuthenticationOffice365()
        {
            #region Variables Holder.
            //Method Name
            string l_strMethodName = "AuthenticationOffice365";
            //strErrorMessage
            string l_strErrorMessage = string.Empty;
            #endregion Variables Holder.
            // An empty string means the credential, connection info and shared session were all
            // built; any other value is the message from the step that failed, so callers test for
            // "".
            try
            {
                // A new SecureString each time keeps a repeated call from appending the password a
                // second time.
                m_objSecurityPassWord = new SecureString();

                // A null password throws here and is caught below, so the method returns its
                // message.
                foreach (char l_chCharacter in this.m_strPassword)
                {
                    m_objSecurityPassWord.AppendChar(l_chCharacter);
                }
                m_objPersistCredential = new PSCredential(m_strUserName, m_objSecurityPassWord);

                // Points at the Exchange Online remote PowerShell endpoint; the second argument is
                // the shell URI that selects the Exchange configuration there.
                m_objRemoteServerConnection = new WSManConnectionInfo(new Uri("https://ps.outlook.com/powershell"),
                                                                        "http://schemas.microsoft.com/powershell/Microsoft.Exchange",
                                                                        m_objPersistCredential);

                // Basic authentication sends the stored user name and password. The redirection
                // count lets the client follow up to five redirects from the endpoint instead of
                // stopping at the first.
                m_objRemoteServerConnection.AuthenticationMechanism = AuthenticationMechanism.Basic;
                m_objRemoteServerConnection.MaximumConnectionRedirectionCount = 5;

                // Opens the shared session on the connection just built; its "" or message result
                // becomes this method's result.
                l_strErrorMessage = CreatePowershellCMDSnapIn();
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
                // A failure in this block comes back as its message, as one in
                // CreatePowershellCMDSnapIn does.
                l_strErrorMessage = er.Message;
                return l_strErrorMessage;
            }
            return l_strErrorMessage;
        }

        //Method to Apply Actions for single User.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UserOperation(CommonMember.UserOpertaionType opType, CommonMember.AddUserInfoMaintatiner userEntry, out string p_strUserPassWord)
        {
            // Returns "" on success, or otherwise the first PowerShell error or the exception
            // message. p_strUserPassWord is filled only by a successful Save.
            string l_strErrorMessage = "";
            p_strUserPassWord = "";
            #region Variables Holder.
            //Method Name
            string l_strMethodName = "UserOperation";
            #endregion Variables Holder.
            try
            {
                // Each call builds its own session state with MSOnline imported, so nothing is
                // shared with the remote Exchange session or between calls.
                InitialSessionState iss = InitialSessionState.CreateDefault();
                iss.ImportPSModule(new string[] { "MSOnline" });

                //Create secure string.
                m_objSecurityPassWord = new SecureString();

                foreach (char l_chCharacter in this.m_strPassword)
                {
                    m_objSecurityPassWord.AppendChar(l_chCharacter);
                }

                //PS Credential
                PSCredential l_objCreateNewLogin = new PSCredential(USER_NAME, m_objSecurityPassWord);

                //Command to Connect Other PS console
                Command l_objConnectONLine = new Command("Connect-MsolService");
                // Connect-MsolService must run first in the same runspace; the user cmdlet below
                // depends on the connection it makes.
                l_objConnectONLine.Parameters.Add(new CommandParameter("Credential", l_objCreateNewLogin));

                //Get User Object.
                Command l_objGetResult = null;

                // Save maps to New-MsolUser and Update to Set-MsolUser. Any other opType leaves
                // l_objGetResult null, so the first Parameters.Add throws and the catch returns
                // that exception's message.
                if (opType == CommonMember.UserOpertaionType.Save)
                {
                    l_objGetResult = new Command("New-MsolUser");
                }
                else if (opType == CommonMember.UserOpertaionType.Update)
                {
                    l_objGetResult = new Command("Set-MsolUser");
                }

                // All seven parameters are passed for both cmdlets, whatever their values.
                l_objGetResult.Parameters.Add(new CommandParameter("UserPrincipalName", userEntry.USER_PRINCIPAL_NAME));
                l_objGetResult.Parameters.Add(new CommandParameter("DisplayName", userEntry.USER_DISPLAY_NAME));
                l_objGetResult.Parameters.Add(new CommandParameter("FirstName", userEntry.USER_FIRST_NAME));
                l_objGetResult.Parameters.Add(new CommandParameter("LastName", userEntry.USER_LAST_NAME));
                l_objGetResult.Parameters.Add(new CommandParameter("Country", userEntry.USER_COUNTRY));
                l_objGetResult.Parameters.Add(new CommandParameter("Department", userEntry.USER_DEPATMENT));
                l_objGetResult.Parameters.Add(new CommandParameter("UsageLocation", userEntry.USER_USAGE_LOCATION));

                // A return inside the loop skips Close, but the using block still disposes the
                // runspace.
                using (Runspace runspace = RunspaceFactory.CreateRunspace(iss))
                {
                    runspace.Open();
                    //Execute the PS Scripts.
                    foreach (Command l_PSCommand in new Command[] { l_objConnectONLine, l_objGetResult })
                    {
                        // A fresh pipeline for each command, since a Pipeline can be invoked only
                        // once; both run in one runspace, so the connection carries over.
                        Pipeline pipeline = runspace.CreatePipeline();
                        pipeline.Commands.Add(l_PSCommand);
                        Collection<PSObject> l_resultsCollection = pipeline.Invoke();
                        // Non-terminating errors land in the error stream instead of throwing, so
                        // they are read after Invoke; terminating errors throw and reach the
                        // catch.
                        Collection<object> l_errorCollection = pipeline.Error.ReadToEnd();

                        //To Check Any Error Happens On Execution.
                        if (l_errorCollection.Count > 0)
                        {
                            // A failed connect stops here with its own error. Only the first error
                            // is returned; any others are dropped.
                            l_strErrorMessage = l_errorCollection[0].ToString();
                            return l_strErrorMessage;
                        }

                        //To Check Result of the Command
                        if (l_resultsCollection.Count >= 0 && l_PSCommand == l_objGetResult)
                        {
                            // For Save, the generated password is read from the first output
                            // object's Password property and handed back through
                            // p_strUserPassWord.
                            if (opType == CommonMember.UserOpertaionType.Save)
                            {
                                Console.WriteLine("UserPrincipalName : " + l_resultsCollection[0].Properties["UserPrincipalName"].Value.ToString(), "User added successfully.");
                                p_strUserPassWord = l_resultsCollection[0].Properties["Password"].Value.ToString();
                                return l_strErrorMessage;
                            }
                            else if (opType == CommonMember.UserOpertaionType.Update)
                            {
                            }
                        }
                    }
                    // Reached only when both commands ran without error-stream output and opType
                    // was not Save; l_strErrorMessage is still "".
                    runspace.Close();
                }
                return l_strErrorMessage;
            }
            catch (Exception er)
            {
                // Exceptions, including a failed module import or runspace open, are logged and
                // returned as their message; p_strUserPassWord stays "".
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
                l_strErrorMessage = er.Message;
                return l_strErrorMessage;
            }
        }

        //Method to Get Complete User Information.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Collection<PSObject> GetAllUsersInfo()
        {
            // Returns the Get-MsolUser output, or null when either command writes to its error
            // stream; exceptions are logged and then rethrown, not returned.
            string l_strMethodName = "GetAllUsersInfo";
            try
            {
                // Overwritten after each command, first with Connect-MsolService's output and then
                // with Get-MsolUser's, so only the user list is returned.
                Collection<PSObject> l_FinalResultsCollection = null;

                InitialSessionState iss = InitialSessionState.CreateDefault();
                iss.ImportPSModule(new string[] { "MSOnline" });


                //Create secure string.
                m_objSecurityPassWord = new SecureString();

                foreach (char l_chCharacter in this.m_strPassword)
                {
                    m_objSecurityPassWord.AppendChar(l_chCharacter);
                }

                //PS Credential
                PSCredential l_objCreateNewLogin = new PSCredential(USER_NAME, m_objSecurityPassWord);

                //Command to Connect Other PS console
                Command l_objConnectONLine = new Command("Connect-MsolService");
                l_objConnectONLine.Parameters.Add(new CommandParameter("Credential", l_objCreateNewLogin));

                //Command to READ ALL USERS
                Command l_objGetResult = new Command("Get-MsolUser");

                using (Runspace runspace = RunspaceFactory.CreateRunspace(iss))
                {
                    runspace.Open();
                    //Execute the PS Scripts.
                    foreach (Command l_PSCommand in new Command[] { l_objConnectONLine, l_objGetResult })
                    {
                        Pipeline pipeline = runspace.CreatePipeline();
                        pipeline.Commands.Add(l_PSCommand);
                        Collection<PSObject> l_resultsCollection = pipeline.Invoke();
                        Collection<object> l_errorCollection = pipeline.Error.ReadToEnd();

                        //To Check Any Error Happens On Execution.
                        if (l_errorCollection.Count > 0 && l_PSCommand == l_objConnectONLine)
                        {
                            // With no subscriber the event is skipped, but null is still returned.
                            if (this.OnFailInReadingUserInfo != null)
                            {
                                this.OnFailInReadingUserInfo(m_strUserName, m_strPassword, l_errorCollection[0].ToString());
                            }
                            return null;
                        }
                        else if (l_errorCollection.Count > 0 && l_PSCommand == l_objGetResult)
                        {
                            if (this.OnFailInReadingUserInfo != null)
                            {
                                this.OnFailInReadingUserInfo(m_strUserName, m_strPassword, l_errorCollection[0].ToString());
                            }
                            return null;
                        }
                        l_FinalResultsCollection = l_resultsCollection;
                    }
                    runspace.Close();
                }
                return l_FinalResultsCollection;
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
                // A bare throw keeps the original stack trace, so callers of this method, unlike
                // those of the message-returning ones, must catch exceptions.
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Collection<PSObject> GetAllMailBoxes()
        {
            #region Variables Holder.
            // Needs the shared session from AuthenticationOffice365 or CreatePowershellCMDSnapIn.
            // Without it, the null m_PowerShellSnapIn throws, the exception is logged and null is
            // returned.
            string l_strMethodName = "GetAllMailBoxes";
            Collection<PSObject> l_resultsCollection = null;
            #endregion Variables Holder.

            try
            {
                // Clearing first stops commands left from an earlier call on the shared object
                // from being chained into this pipeline.
                m_PowerShellSnapIn.Commands.Clear();
                m_PowerShellSnapIn.AddCommand("Get-Mailbox");
                // RecipientTypeDetails UserMailbox limits output to user mailboxes, leaving out
                // shared, room and other mailbox types.
                m_PowerShellSnapIn.AddParameter("RecipientTypeDetails", "UserMailbox");

                l_resultsCollection = m_PowerShellSnapIn.Invoke();
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
            }
            // null means an exception was logged; an empty collection means the command ran and
            // produced no output.
            return l_resultsCollection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Collection<PSObject> AddExternalContactToGDL(CommonMember.AddExternalUserInfoMaintatiner userEntry)
        {
            #region Variables Holder.
            string l_strMethodName = "AddExternalContactToGDL";
            Collection<PSObject> l_resultsCollection = null;
            #endregion Variables Holder.
            try
            {
                // Same clear-then-add pattern as the other shared-session methods, so earlier
                // commands are not chained in.
                m_PowerShellSnapIn.Commands.Clear();
                m_PowerShellSnapIn.AddCommand("New-MailContact");

                // Each parameter is added only when its value is non-null and non-empty. For
                // example, with just USER_NAME and USER_EMAIL_ID set, the command runs as
                // New-MailContact -Name … -ExternalEmailAddress ….
                if (!string.IsNullOrEmpty(userEntry.USER_NAME))
                    m_PowerShellSnapIn.AddParameter("Name", userEntry.USER_NAME);

                if (!string.IsNullOrEmpty(userEntry.USER_EMAIL_ID))
                    m_PowerShellSnapIn.AddParameter("ExternalEmailAddress", userEntry.USER_EMAIL_ID);

                if (!string.IsNullOrEmpty(userEntry.USER_ORGANISATION_UNIT))
                    m_PowerShellSnapIn.AddParameter("OrganizationalUnit", userEntry.USER_ORGANISATION_UNIT);

                if (!string.IsNullOrEmpty(userEntry.USER_ALTERNATIVE_NAME))
                    m_PowerShellSnapIn.AddParameter("Alias", userEntry.USER_ALTERNATIVE_NAME);

                // Returns the cmdlet's output, or null if any step threw; a null userEntry throws
                // at the first check and ends the same way.
                l_resultsCollection = m_PowerShellSnapIn.Invoke();
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
            }
            return l_resultsCollection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Collection<PSObject> GetMailBoxStatistics(string p_strMailBoxName)
        {
            string l_strMethodName = "GetMailBoxStatistics";
            Collection<PSObject> l_PSObject = null;

            try
            {
                // Identity is passed exactly as given; null comes back when anything throws,
                // including a missing shared session.
                m_PowerShellSnapIn.Commands.Clear();
                m_PowerShellSnapIn.AddCommand("Get-MailboxStatistics");
                m_PowerShellSnapIn.AddParameter("Identity", p_strMailBoxName);
                l_PSObject = m_PowerShellSnapIn.Invoke();
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
            }
            return l_PSObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddContactsToDistributionGroup()
        {
            #region Variables Holder.
            //Method Name
            string l_strMethodName = "AddContactsToDistributionGroup";
            #endregion Variables Holder.
            try
            {
                // This opens its own runspace on the stored remote connection and closes it at the
                // end.
                Runspace runspace = RunspaceFactory.CreateRunspace(m_objRemoteServerConnection);
                runspace.Open();
                using (runspace)
                using (PowerShell PowerShellInstance = PowerShell.Create())
                {
                    // Binding to this runspace makes the commands run on the remote Exchange
                    // session, not locally.
                    PowerShellInstance.Runspace = runspace;
                    // Write method for execution
                    string[] groupMembers = { "testuser1@somecompany.example", "testuser2@somecompany.example" };
                    Command getCommand = new Command("write-output");
                    getCommand.Parameters.Add("InputObject", groupMembers);
                    PowerShellInstance.Commands.AddCommand(getCommand);

                    // Call out each alias at a time   
                    foreach (PSObject Alias in PowerShellInstance.Invoke())
                    {
                        #region Clear Previous Commands.
                        // The outer Invoke already returned its full collection, so clearing and
                        // reusing the same PowerShell object inside the loop does not disturb the
                        // iteration.
                        PowerShellInstance.Commands.Clear();
                        #endregion Clear Previous Commands.

                        // Write method for execution
                        Command addCommand = new Command("Add-DistributionGroupMember");
                        PowerShellInstance.Commands.AddCommand(addCommand);
                        // Each output object is passed as the member, one
                        // Add-DistributionGroupMember call per object.
                        PowerShellInstance.Commands.AddParameter("Member", Alias);
                        PowerShellInstance.Commands.AddParameter("Identity", "test");
                        // Invoke() executes all commands  
                        foreach (PSObject l_strData in PowerShellInstance.Invoke())
                        {
                            Console.WriteLine(l_strData);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
                // An exception while connecting or adding any member ends the loop and returns
                // false; members added before it stay added.
                return false;
            }
            // true only means that no call threw.
            return true;
        }

        //Method to Create PowerShell Run Space Using PowershellconnectionInfo.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreatePowershellCMDSnapIn()
        {
            #region Variables Holder.
            //Method Name
            string l_strMethodName = "CreatePowershellCMDSnapIn";
            #endregion Variables Holder.
            try
            {
                // Fills the runspace and m_PowerShellSnapIn fields that the mailbox, contact,
                // statistics and disclaimer methods use, closing the session of an earlier call.
                if (m_PowerShellSnapIn != null)
                    CloseRunSpace();
                // The field and m_PowerShellSnapIn.Runspace refer to the same remote session,
                // which CloseRunSpace later closes through the PowerShell object.
                runspace = RunspaceFactory.CreateRunspace(m_objRemoteServerConnection);
                // Open connects to the remote endpoint now, so bad credentials or network trouble
                // surface here and come back as the message.
                runspace.Open();
                m_PowerShellSnapIn = PowerShell.Create();
                m_PowerShellSnapIn.Runspace = runspace;
            }
            catch (Exception er)
            {
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName(l_strMethodName, CLASS_NAME, er);
                return er.Message;
            }
            // The empty string is the success value that AuthenticationOffice365 passes on to its
            // caller.
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSignedUserInfo(string m_strSMTPAddress, out string p_strFirstName, out string p_strLastName, out string p_strDispalyName, out string p_strErrorMessage)
        {
            // Every out value starts as "", so callers get non-null strings even when the lookup
            // fails; failures show up in p_strErrorMessage.
            p_strFirstName = "";
            p_strLastName = "";
            p_strDispalyName = "";
            p_strErrorMessage = "";
            try
            {
                m_PowerShellSnapIn.Commands.Clear();
                m_PowerShellSnapIn.AddCommand("Get-Mailbox");
                m_PowerShellSnapIn.AddParameter("Identity", m_strSMTPAddress);
                Collection<PSObject> l_objLists = m_PowerShellSnapIn.Invoke();
                if (l_objLists != null)
                {
                    // If several mailboxes match, the loop keeps the last one's DisplayName.
                    foreach (PSObject Object in l_objLists)
                    {
                        p_strDispalyName = Object.Properties["DisplayName"].Value.ToString();
                    }
                }
            }
            catch (Exception er)
            {
                p_strErrorMessage = er.Message;
                // After this, m_PowerShellSnapIn is disposed, and later shared-session calls fail
                // until AuthenticationOffice365 or CreatePowershellCMDSnapIn runs again.
                m_PowerShellSnapIn.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddDisclaimer(string p_strRoleName, string p_strHTMLText)
        {
            // Returns true only when New-Transportrule returns at least one object.
            bool l_bReturn = false;
            try
            {
                m_PowerShellSnapIn.Commands.Clear();
                // Every existing transport rule is disabled first, one Disable-Transportrule call
                // each, so after a full run only the new rule is left enabled.
                m_PowerShellSnapIn.AddCommand("Get-Transportrule");
                Collection<PSObject> rules = m_PowerShellSnapIn.Invoke();
                foreach (PSObject rule in rules)
                {
                    m_PowerShellSnapIn.Commands.Clear();
                    m_PowerShellSnapIn.AddCommand("Disable-Transportrule");
                    m_PowerShellSnapIn.AddParameter("identity", rule.ToString());
                    // Confirm false stops the cmdlet from prompting, which a non-interactive
                    // remote session could not answer.
                    m_PowerShellSnapIn.AddParameter("Confirm", false);
                    m_PowerShellSnapIn.Invoke();
                }
                m_PowerShellSnapIn.Commands.Clear();
                m_PowerShellSnapIn.AddCommand("New-Transportrule");
                m_PowerShellSnapIn.AddParameter("name", p_strRoleName);
                m_PowerShellSnapIn.AddParameter("ApplyHtmlDisclaimerText", p_strHTMLText);
                Collection<PSObject> psobj = m_PowerShellSnapIn.Invoke();
                // An empty result counts as failure even though nothing threw.
                if (psobj.Count == 0)
                {
                    l_bReturn = false;
                }
                else
                {
                    l_bReturn = true;
                }
            }
            catch (Exception rule_Create)
            {
                // Any failure, including a partial one after rules were disabled, is logged and
                // reported as false.
                CommonMethodHolder.LogWriter.MethodLoggerWithClassName("AddDisclaimer", CLASS_NAME, rule_Create);
                l_bReturn = false; ;
            }
            return l_bReturn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseRunSpace()
        {
            try
            {
                int canceltime = m_objRemoteServerConnection.CancelTimeout;
                // Closes the session's runspace, stops any running command and disposes the
                // object; the fields keep their references afterwards.
                m_PowerShellSnapIn.Runspace.Close();
                m_PowerShellSnapIn.Stop();
                m_PowerShellSnapIn.Dispose();
            }
            catch (Exception ER)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateRunSpace()
        {
            // Uses its own runspace on the stored connection instead of the shared session, prints
            // user mailboxes to the console and disposes everything on exit; exceptions are not
            // caught.
            using (Runspace runspace = RunspaceFactory.CreateRunspace(m_objRemoteServerConnection))
            {
                runspace.Open();
                using (PowerShell powershell = PowerShell.Create())
                {
                    powershell.Runspace = runspace;
                    powershell.AddCommand("Get-Mailbox");
                    powershell.AddParameter("RecipientTypeDetails", "UserMailbox");

                    Collection<PSObject> mailboxes = powershell.Invoke();
                    foreach (PSObject psObject in mailboxes)
                    {
                        // Each mailbox needs DisplayName and PrimarySmtpAddress values, because
                        // .Value.ToString() throws when either is missing.
                        Console.WriteLine(string.Format("Name: {0}, PrimarySmtpAddress: {1}", psObject.Properties["DisplayName"].Value.ToString(), psObject.Properties["PrimarySmtpAddress"].Value.ToString()));
                    }
                }
            }
        }
    }
}
