using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.View.UserControls;
using Stubs.Office365;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The mailbox list (fetch, search, export) and the signature screen (current user, all
    /// users), driven through the home screen against the tenant stand-in.
    /// </summary>
    public class MailboxesTests
    {
        [Fact]
        public void Mailboxes_ListedWithSizeQuotaAndLogon_Searched_AndExported()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                OpenMailboxes(ui);
                Assert.Equal(new[] { "Ada Admin", "John Smith", "Maria Garcia" }, Column(ui, 1));
                Assert.Equal(new[] { "admin@contoso.onmicrosoft.com", "john.smith@contoso.onmicrosoft.com", "maria.garcia@contoso.onmicrosoft.com" }, Column(ui, 2));
                Assert.All(Column(ui, 3), q => Assert.Matches(@"^\S.*/50 GB $", q));
                Assert.Equal(new DateTime(2026, 11, 28, 14, 5, 0).ToString(), Column(ui, 4)[1]);

                ui.Click("btnSearch");
                Assert.Equal(COMMONMESSAGE.MESSAGE_SEARCH_STRING_NOT_PROVIDED, ui.Dialogs.Last());
                ui.Find<TextBox>("txtSearch").Text = "jo";
                ui.Click("btnSearch");
                Assert.Equal(new[] { "John Smith" }, Column(ui, 1));
                // A second search looks in the whole list, not in the first one's rows.
                ui.Find<TextBox>("txtSearch").Text = "ma";
                ui.Click("btnSearch");
                Assert.Equal(new[] { "Maria Garcia" }, Column(ui, 1));
                ui.Find<TextBox>("txtSearch").Text = "Smith";
                ui.Click("btnSearch");
                Assert.Equal(COMMONMESSAGE.MESSAGE_NO_SEARCH_RESULT_FOUND, ui.Dialogs.Last());

                // A search narrows the rows shown; the export writes those.
                ui.Click("btnShowAll");
                ui.Find<TextBox>("txtSearch").Text = "Maria";
                ui.Click("btnSearch");
                ui.Files.Enqueue(ui.Folder);
                ui.Click("btnExport");
                Assert.StartsWith(COMMONMESSAGE.MESSAGE_CSV_CREATED_SUCCESSFULLY, ui.Dialogs.Last());
                string strExport = Directory.GetFiles(ui.Folder, "*-MAIL_BOX.CSV").Single();
                Assert.EndsWith(Path.GetFileName(strExport), ui.Dialogs.Last());
                Assert.Equal(new[] { "Full Name,Email Address,User Quota", "Maria Garcia,maria.garcia@contoso.onmicrosoft.com," + Column(ui, 3)[0] },
                    File.ReadAllLines(strExport));
                ui.Click("btnShowAll");
                Assert.Equal(3, Column(ui, 1).Length);

                // Home and back fetches afresh: each mailbox once.
                ui.Click("btnHome");
                Assert.True(ui.Pump(() => ui.View<CMDLetsSupport>() != null));
                OpenMailboxes(ui);
                Assert.Equal(3, Column(ui, 1).Length);
            }
        }

        [Fact]
        public void Signature_ToCurrentUser_ToAllUsers_AndEmptyText()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                // Clicked as a person does: the screen opens holding the focus, and the editor
                // takes it on a click, also after a message box has taken it away.
                ui.MouseClick(ui.Find<Control>("btnSignature"));
                Assert.True(ui.Pump(() => ui.View<AddSignature>() != null));
                Assert.True(ui.Form.ContainsFocus);
                Control objText = ui.Find<Control>("SignatureRichTextBox");

                // The fresh editor holds only an empty paragraph.
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_PROVIDE_SIGNATURE_ERROR, ui.Dialogs.Last());
                RichTextBox objEditor = objText.Controls.OfType<RichTextBox>().Single();
                ui.MouseClick(objEditor);
                Assert.True(objEditor.Focused);

                objText.Text = "Kind regards {First Name} of {Department}";
                ui.Find<RadioButton>("radioButtonApplyToAll").Checked = true;
                Save(ui, COMMONMESSAGE.MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY);
                Tenant objTenant = Tenant.Load(ui.TenantFile);
                Assert.Contains("Kind regards Ada of IT", Signature(objTenant, "admin"));
                Assert.Contains("Kind regards John of Sales", Signature(objTenant, "john.smith"));
                Assert.Contains("Kind regards Maria of Finance", Signature(objTenant, "maria.garcia"));
                Assert.All(objTenant.Mailboxes, m => Assert.Equal("True", m.OwaUserOptions["autoaddsignature"], StringComparer.OrdinalIgnoreCase));
                // The editor shows the placeholders again.
                Assert.Equal("Kind regards {First Name} of {Department}", objText.Text);

                objText.Text = "Cheers, {Display Name}";
                ui.Find<RadioButton>("radioButtonApplytoCurrent").Checked = true;
                Save(ui, COMMONMESSAGE.MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY_TO_CURRENT);
                objTenant = Tenant.Load(ui.TenantFile);
                Assert.Contains("Cheers, Ada Admin", Signature(objTenant, "admin"));
                Assert.Contains("Kind regards John of Sales", Signature(objTenant, "john.smith"));
                Assert.Contains("Kind regards Maria of Finance", Signature(objTenant, "maria.garcia"));

                // A bold word and an inserted field reach the signature, and the editor keeps the bold.
                objText.Text = "Best regards ";
                objEditor.Select(0, 4);
                objEditor.SelectionFont = new System.Drawing.Font(objEditor.Font, System.Drawing.FontStyle.Bold);
                ui.Find<ListBox>("listboxMacro").SelectedItem = "First Name";
                Save(ui, COMMONMESSAGE.MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY_TO_CURRENT);
                Assert.Matches("<(b|strong)>Best</(b|strong)> regards Ada", Signature(Tenant.Load(ui.TenantFile), "admin"));
                objEditor.Select(0, 4);
                Assert.True(objEditor.SelectionFont.Bold);

                // A user without a mailbox gets no signature, and apply to all says so.
                Tenant.Current.Users.Add(new TenantUser { UserPrincipalName = "nomail@contoso.onmicrosoft.com", FirstName = "No" });
                ui.Find<RadioButton>("radioButtonApplyToAll").Checked = true;
                Save(ui, COMMONMESSAGE.MESSAGE_PROBLEM_IN_ADDING_SIGNATURE);
                Assert.Contains("regards John", Signature(Tenant.Load(ui.TenantFile), "john.smith"));

                // After those saves, a refused Exchange sign-in applies nothing and says so.
                Tenant.Current.FindUser(UiTest.ADMIN).Password = "Changed1!";
                Save(ui, COMMONMESSAGE.MESSAGE_FAIL_TO_AUTHENTICATE_SERVER);
                Assert.False(ui.Pump(() => ui.Dialogs.Last() != COMMONMESSAGE.MESSAGE_FAIL_TO_AUTHENTICATE_SERVER, 3000));
            }
        }

        [Fact]
        public void Mailboxes_AFailedFetchShowsTheErrorAndReleasesTheHomeScreen()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                // The remote session is gone, so Get-Mailbox cannot run.
                Common.m_objModelForOffice365.CloseRunSpace();
                ui.Click("btnMailBoxes");
                Assert.True(ui.Pump(() => ui.Dialogs.Contains(COMMONMESSAGE.MESSAGE_MAILBOX_FETCH_ERROR), 60000));
                CMDLetsSupport objHome = ui.View<CMDLetsSupport>();
                Assert.False(objHome.BOOL_GLOBAL_EVENTS_IN_PROGRESS);
                Assert.False(objHome.Controls.Find("progressBarFetch", true)[0].Visible);
            }
        }

        /// <summary>Saves and waits for the apply thread's closing message.</summary>
        private static void Save(UiTest ui, string p_strExpected)
        {
            int iDialogs = ui.Dialogs.Count;
            ui.Click("btnSave");
            Assert.True(ui.Pump(() => ui.Dialogs.Count > iDialogs && ui.Find<Control>("btnSave").Enabled, 60000), string.Join("|", ui.Dialogs));
            Assert.Equal(p_strExpected, ui.Dialogs.Last());
        }

        private static string Signature(Tenant p_objTenant, string p_strMailbox)
        {
            string strHtml;
            p_objTenant.FindMailbox(p_strMailbox).OwaUserOptions.TryGetValue("signaturehtml", out strHtml);
            return strHtml ?? "";
        }

        /// <summary>The home screen fetches the mailboxes first; MainForm shows the list when they are in.</summary>
        private static void OpenMailboxes(UiTest ui)
        {
            ui.Click("btnMailBoxes");
            Assert.True(ui.Pump(() => ui.View<ListMailBoxUserControl>() != null, 60000));
        }

        private static string[] Column(UiTest ui, int p_iColumn)
        {
            DataGridView objGrid = ui.Find<DataGridView>("SearchUserdataGridView");
            return objGrid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[p_iColumn].Value)).ToArray();
        }
    }
}
