/*
 * Tests the PowerShell layer directly, with no forms involved. Each test instance gets its own
 * temporary folder holding a copy of the seeded tenant: the constructor creates it and Dispose
 * deletes it. Assertions check both what the calls return and what the calls wrote to the tenant
 * file, which Saved reloads from disk. Four tests sign in through SignedIn; the other two
 * authenticate an Office365ShellManager directly. xUnit builds a new instance for every test, and
 * Dispose clears Tenant.Current, so no tenant state carries from one test into the next.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using SelriVel.Office365AdminTool.Model;
using SelriVel.WindowPowerShellCMDLetManager;
using Stubs.Office365;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The PowerShell layer (Office365ShellManager, ModelForOffice365Shell) against a fresh copy of
    /// the seeded tenant.
    /// </summary>
    public class PowerShellLayerTests : IDisposable
    {
        private const string ADMIN = "admin@contoso.onmicrosoft.com";
        private const string ADMIN_PASSWORD = "Adm1n!Pass";

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
        /// folder name and its own tenant file.
        /// </summary>
        private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "o365ps-" + Guid.NewGuid().ToString("N"));
        private readonly string m_strTenantFile;

        public PowerShellLayerTests()
        {
            Directory.CreateDirectory(m_strFolder);
            // UseCopy returns the path that Saved reloads. MailboxesAreListedWithTheirStatistics
            // reads Tenant.Current before signing in, so it must already be set when the
            // constructor returns.
            m_strTenantFile = TestTenant.UseCopy(m_strFolder);
        }

        public void Dispose()
        {
            // Reset so the next test starts from its own copy, not from this test's in-memory
            // tenant.
            Tenant.Current = null;
            // The delete is recursive so the folder goes even though the copied tenant file and
            // anything written beside it are still inside.
            Directory.Delete(m_strFolder, true);
        }

        /// <summary>What the run left in the tenant file.</summary>
        private Tenant Saved()
        {
            // Loads from disk on every call, so an assertion sees only what the layer actually
            // wrote, not changes still held in memory.
            return Tenant.Load(m_strTenantFile);
        }

        /// <summary>
        /// Both steps are needed. Validation alone returns true even for a wrong password, as the
        /// refusal test shows. Only an empty string from AuthenticationOffice365 means the sign-in
        /// succeeded.
        /// </summary>
        private static ModelForOffice365Shell SignedIn()
        {
            ModelForOffice365Shell objModel = new ModelForOffice365Shell();
            Assert.True(objModel.ValidateUserNameAndPassWord(ADMIN, ADMIN_PASSWORD));
            Assert.Equal("", objModel.AuthenticationOffice365());
            return objModel;
        }

        /// <summary>
        /// Builds the same new user on every call, varying only the usage location, so a two-letter
        /// code can be compared with a three-letter one.
        /// </summary>
        private static CommonMember.AddUserInfoMaintatiner NewUser(string p_strUsageLocation)
        {
            CommonMember.AddUserInfoMaintatiner objUser = new CommonMember.AddUserInfoMaintatiner();
            objUser.USER_PRINCIPAL_NAME = "lee.chen@contoso.onmicrosoft.com";
            objUser.USER_FIRST_NAME = "Lee";
            objUser.USER_LAST_NAME = "Chen";
            objUser.USER_DISPLAY_NAME = "Lee Chen";
            objUser.USER_DEPATMENT = "Support";
            objUser.USER_COUNTRY = "Canada";
            objUser.USER_USAGE_LOCATION = p_strUsageLocation;
            return objUser;
        }

        [Fact]
        public void SignInIsAcceptedWithTheTenantsPasswordAndRefusedOtherwise()
        {
            // A successful sign-in also fills the logged-user display name and first name held on
            // the static Common class.
            SignedIn();
            Assert.Equal("Ada Admin", SelriVel.Office365AdminTool.Common.Common.LOGGED_USER_DISPLAY_NAME);
            Assert.Equal("Ada", SelriVel.Office365AdminTool.Common.Common.LOGGED_USER_FIRST_NAME);

            ModelForOffice365Shell objRefused = new ModelForOffice365Shell();
            // The wrong password passes validation; the refusal appears only at authentication, as
            // a message instead of an empty string.
            Assert.True(objRefused.ValidateUserNameAndPassWord(ADMIN, "wrong"));
            Assert.Contains("Access is denied", objRefused.AuthenticationOffice365());
            // A password that can't be read is a failed sign-in, not an empty (successful) answer.
            Assert.NotEqual("", new Office365ShellManager(ADMIN, null).AuthenticationOffice365());
            Assert.NotEqual("", new ModelForOffice365Shell(ADMIN, null).AuthenticationOffice365());

            // The MSOnline side refuses the same credential, through the failure event.
            Assert.Null(objRefused.GetAllUsersInfo());
            Assert.Contains("Bad username or password", objRefused.m_strErrorWhileReadingOnlineUser);
        }

        [Fact]
        public void NewUserGetsAPasswordAndIsListed_ASecondSaveOrABadUsageLocationIsAnError()
        {
            ModelForOffice365Shell objModel = SignedIn();
            // Save returns the generated password, and the saved tenant must hold that same
            // password for the new user. The user must also have a mailbox.
            string strPassword = objModel.UpdateUser(CommonMember.UserOpertaionType.Save, NewUser("CA"), true);
            Assert.False(string.IsNullOrEmpty(strPassword));
            Assert.Equal(strPassword, Saved().FindUser("lee.chen@contoso.onmicrosoft.com").Password);
            Assert.NotNull(Saved().FindMailbox("lee.chen@contoso.onmicrosoft.com"));

            // The department set on the new user must come back in the PSObject properties of the
            // user listing.
            Collection<PSObject> colUsers = objModel.GetAllUsersInfo();
            Assert.Contains(colUsers, u => u.Properties["UserPrincipalName"].Value.ToString() == "lee.chen@contoso.onmicrosoft.com"
                && u.Properties["Department"].Value.ToString() == "Support");

            // A separate shell manager repeats Save for the same principal name. The returned text
            // says the user already exists, and the out password is left empty.
            Office365ShellManager objShell = new Office365ShellManager(ADMIN, ADMIN_PASSWORD);
            string strAgain;
            Assert.Contains("already", objShell.UserOperation(CommonMember.UserOpertaionType.Save, NewUser("CA"), out strAgain));
            Assert.Equal("", strAgain);

            // CAN has three letters where the successful save used CA. The error names
            // UsageLocation, and the second user never reaches the tenant file.
            CommonMember.AddUserInfoMaintatiner objBad = NewUser("CAN");
            objBad.USER_PRINCIPAL_NAME = "other@contoso.onmicrosoft.com";
            Assert.Contains("UsageLocation", objShell.UserOperation(CommonMember.UserOpertaionType.Save, objBad, out strAgain));
            Assert.Null(Saved().FindUser("other@contoso.onmicrosoft.com"));
        }

        [Fact]
        public void MailboxesAreListedWithTheirStatistics()
        {
            // One item of 1,536 bytes is added before signing in, so the statistics have a known
            // size: 1,536 bytes shows as 1.5 KB.
            Mailbox objJohn = Tenant.Current.FindMailbox("john.smith");
            MailFolder objInbox = new MailFolder { Id = "f1", DisplayName = "Inbox" };
            objInbox.Items.Add(new MailItem { Id = "i1", Kind = "Message", Size = 1536 });
            objJohn.Folders.Add(objInbox);

            ModelForOffice365Shell objModel = SignedIn();
            Collection<PSObject> colMailboxes = objModel.GetAllMailBoxes();
            // Mailboxes come back in seeded order, and the quota string starts with the 50 GB
            // limit followed by the byte count in brackets.
            Assert.Equal(new[] { "admin", "john.smith", "maria.garcia" }, colMailboxes.Select(m => m.Properties["Name"].Value.ToString()));
            Assert.Equal("john.smith@contoso.onmicrosoft.com", colMailboxes[1].Properties["PrimarySmtpAddress"].Value);
            Assert.StartsWith("50 GB (", colMailboxes[1].Properties["ProhibitSendQuota"].Value.ToString());

            PSObject objStatistics = objModel.GetStatisicsInformationForMailBox("john.smith").Single();
            Assert.Equal("1.5 KB (1,536 bytes)", objStatistics.Properties["TotalItemSize"].Value);
            Assert.Equal(new DateTime(2026, 11, 28, 14, 5, 0), (DateTime)objStatistics.Properties["LastLogonTime"].Value);
            // A mailbox with no items and no logon reports zero bytes and a null LastLogonTime. An
            // unknown identity gives an empty collection, not an exception.
            PSObject objNever = objModel.GetStatisicsInformationForMailBox("maria.garcia").Single();
            Assert.Equal("0 B (0 bytes)", objNever.Properties["TotalItemSize"].Value);
            Assert.Null(objNever.Properties["LastLogonTime"].Value);
            Assert.Empty(objModel.GetStatisicsInformationForMailBox("nobody"));
        }

        [Fact]
        public void ExternalContactsAreAdded_BadOrDuplicateAreNot_AndJoinTheDistributionGroup()
        {
            Office365ShellManager objShell = new Office365ShellManager(ADMIN, ADMIN_PASSWORD);
            Assert.Equal("", objShell.AuthenticationOffice365());
            foreach (string strAddress in new[] { "testuser1@somecompany.example", "testuser2@somecompany.example" })
            {
                CommonMember.AddExternalUserInfoMaintatiner objContact = new CommonMember.AddExternalUserInfoMaintatiner();
                // The contact name is the part of the address before the @. The duplicate check
                // below reuses the first of these names.
                objContact.USER_NAME = strAddress.Substring(0, strAddress.IndexOf('@'));
                objContact.USER_EMAIL_ID = strAddress;
                Assert.Single(objShell.AddExternalContactToGDL(objContact));
            }
            Assert.Equal(2, Saved().MailContacts.Count);

            CommonMember.AddExternalUserInfoMaintatiner objBad = new CommonMember.AddExternalUserInfoMaintatiner();
            objBad.USER_NAME = "Bad Address";
            objBad.USER_EMAIL_ID = "not-an-address";
            // An address without an @ is refused. A new address under an existing contact name is
            // refused too. Both return an empty result, and the saved count stays at two.
            Assert.Empty(objShell.AddExternalContactToGDL(objBad));
            objBad.USER_NAME = "testuser1";
            objBad.USER_EMAIL_ID = "other@somecompany.example";
            Assert.Empty(objShell.AddExternalContactToGDL(objBad));
            Assert.Equal(2, Saved().MailContacts.Count);

            // Both saved contacts end up in the group named test, in the order they were added.
            Assert.True(objShell.AddContactsToDistributionGroup());
            Assert.Equal(new[] { "testuser1@somecompany.example", "testuser2@somecompany.example" },
                Saved().DistributionGroups.Single(g => g.Name == "test").Members);
        }

        [Fact]
        public void GetProcFindsProcessesByName_AndCreateRunSpacePrintsTheMailboxes()
        {
            System.Diagnostics.Process objOwn = System.Diagnostics.Process.GetCurrentProcess();
            // The cmdlet class is invoked as a plain object, with no runspace, and must find this
            // test process by name and id.
            GetProcCommand objGetProc = new GetProcCommand();
            objGetProc.Name = new[] { objOwn.ProcessName };
            Assert.Contains(objGetProc.Invoke<System.Diagnostics.Process>(), p => p.Id == objOwn.Id);

            Office365ShellManager objShell = new Office365ShellManager(ADMIN, ADMIN_PASSWORD);
            Assert.Equal("", objShell.AuthenticationOffice365());
            // CreateRunSpace prints the mailboxes to the console. Console.Out is redirected to a
            // StringWriter and restored in finally even if the call throws.
            TextWriter objOut = Console.Out;
            StringWriter objPrinted = new StringWriter();
            Console.SetOut(objPrinted);
            try { objShell.CreateRunSpace(); }
            finally { Console.SetOut(objOut); }
            Assert.Contains("Name: John Smith, PrimarySmtpAddress: john.smith@contoso.onmicrosoft.com", objPrinted.ToString());
        }

        [Fact]
        public void DisclaimerRuleDisablesTheOthers_ADuplicateNameIsRefused()
        {
            ModelForOffice365Shell objModel = SignedIn();
            // Adding a second disclaimer rule disables the first and leaves the new one enabled
            // with its HTML text.
            Assert.True(objModel.AddDisclaimer("First", "<p>first</p>"));
            Assert.True(objModel.AddDisclaimer("Second", "<p>second</p>"));
            Tenant objSaved = Saved();
            Assert.False(objSaved.TransportRules.Single(r => r.Name == "First").Enabled);
            TransportRule objSecond = objSaved.TransportRules.Single(r => r.Name == "Second");
            Assert.True(objSecond.Enabled);
            Assert.Equal("<p>second</p>", objSecond.ApplyHtmlDisclaimerText);

            // The name check ignores case: second clashes with Second, so the add returns false
            // and the rule count stays at two.
            Assert.False(objModel.AddDisclaimer("second", "<p>again</p>"));
            Assert.Equal(2, Saved().TransportRules.Count);
        }
    }
}
