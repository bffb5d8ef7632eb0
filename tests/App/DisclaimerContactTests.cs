/*
 * Both tests follow one pattern: sign in through a UiTest session, click a home-screen button,
 * wait with Pump until the expected view exists, then fill named controls, click a button and
 * compare the newest entry of Dialogs with a COMMONMESSAGE constant. After the accepted saves,
 * each test reloads the tenant file with Tenant.Load, so it checks what the cmdlets stored as well
 * as what the screen reported.
 */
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
    /// The disclaimer screen (transport rules) and the external contact screen (one contact,
    /// CSV import), driven through the home screen against the tenant stand-in.
    /// </summary>
    public class DisclaimerContactTests
    {
        [Fact]
        public void Disclaimer_ChecksTheFields_AddsTheRuleAsHtml_DisablesTheOthers_AndRefusesADuplicateName()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                ui.Click("btnDisclaimer");
                Assert.True(ui.Pump(() => ui.View<AddDisclaimerText>() != null));

                ui.Click("btnSave");
                // Saving with both fields empty reports the rule name error first, so the name is
                // checked before the disclaimer text.
                Assert.Equal(COMMONMESSAGE.MESSAGE_ROLE_NAME_ERROR, ui.Dialogs.Last());
                ui.Find<TextBox>("txtRuleName").Text = "Legal";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_RICH_TEXT_BOX_VALUE_ERROR, ui.Dialogs.Last());

                ui.Find<Control>("DisclaimerRichTextBox").Text = "Confidential: for the addressee only.";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_DISCLAIMER_ADDED_SUCCESSFULLY, ui.Dialogs.Last());

                ui.Find<TextBox>("txtRuleName").Text = "Marketing";
                ui.Find<Control>("DisclaimerRichTextBox").Text = "Sent by Contoso marketing.";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_DISCLAIMER_ADDED_SUCCESSFULLY, ui.Dialogs.Last());

                // The file is read back because each cmdlet of the tenant stub saves after a
                // change, so it holds what the screen actually added.
                TransportRule[] arrRules = Tenant.Load(ui.TenantFile).TransportRules.ToArray();
                Assert.Equal(new[] { "Legal", "Marketing" }, arrRules.Select(r => r.Name));
                // Adding Marketing leaves Legal disabled and only the newest rule enabled,
                // matching the rule that other disclaimers are switched off.
                Assert.Equal(new[] { false, true }, arrRules.Select(r => r.Enabled));
                Assert.Contains("Sent by Contoso marketing.", arrRules[1].ApplyHtmlDisclaimerText);
                // A "<" in the stored text shows the plain input was wrapped in HTML markup before
                // it reached New-TransportRule.
                Assert.Contains("<", arrRules[1].ApplyHtmlDisclaimerText);

                // "legal" differs from the existing "Legal" only in case; New-TransportRule in the
                // stub compares names ignoring case, so it refuses the rule and the count stays at
                // 2.
                ui.Find<TextBox>("txtRuleName").Text = "legal";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_ERROR_ADDING_DISCLAIMER, ui.Dialogs.Last());
                Assert.Equal(2, Tenant.Load(ui.TenantFile).TransportRules.Count);

                ui.Click("btnHome");
                // Home must lead back to the CMDLetsSupport view after the disclaimer screen.
                Assert.True(ui.Pump(() => ui.View<CMDLetsSupport>() != null));
            }
        }

        [Fact]
        public void ExternalContact_ChecksTheFields_AddsOne_AndImportsACsvWithItsStatusFile()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                ui.Click("btnExternalContact");
                Assert.True(ui.Pump(() => ui.View<AddExternalContact>() != null));

                ui.Find<TextBox>("txtContactName").Text = "Pat Vendor";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, ui.Dialogs.Last());
                // An address without "@" is refused with the user-id message before anything
                // reaches the tenant.
                ui.Find<TextBox>("txtExternalEmail").Text = "pat.vendor-at-fabrikam.com";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_INCORRECT_USER_ID, ui.Dialogs.Last());

                ui.Find<TextBox>("txtExternalEmail").Text = "pat@fabrikam.com";
                ui.Find<TextBox>("txtAlias").Text = "patv";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_USER_ADDED_GLOBALBOOK, ui.Dialogs.Last());
                // A successful save clears the form, as the empty contact name shows.
                Assert.Equal("", ui.Find<TextBox>("txtContactName").Text);
                MailContact objContact = Tenant.Load(ui.TenantFile).MailContacts.Single();
                Assert.Equal("Pat Vendor", objContact.Name);
                Assert.Equal("pat@fabrikam.com", objContact.ExternalEmailAddress);
                Assert.Equal("patv", objContact.Alias);

                // The last line repeats the contact added above, so the tenant refuses it.
                string strCsv = Path.Combine(ui.Folder, "contacts.csv");
                // The second row quotes a name that holds a comma, so the import must keep
                // "Partner, Kim" as one field rather than split it at that comma.
                File.WriteAllLines(strCsv, new[] { "Lee Supplier,lee@northwind.com,lees", "\"Partner, Kim\",kim@adatum.com,kimp", "Pat Vendor,pat@fabrikam.com,patv" });
                ui.Files.Enqueue(strCsv);
                ui.Click("btnImportFromCSV");
                Assert.StartsWith(COMMONMESSAGE.MESSAGE_USER_USER_ADDED_CSV, ui.Dialogs.Last());
                // The dialog text is the CSV message followed by the status file's path, so
                // cutting off the message's length leaves the path.
                string strStatus = ui.Dialogs.Last().Substring(COMMONMESSAGE.MESSAGE_USER_USER_ADDED_CSV.Length);
                try
                {
                    // Each status line repeats the name field as written in the source, quotes
                    // included, followed by the outcome of that row.
                    Assert.Equal(new[] { "Lee Supplier,Contact Added Successfully.", "\"Partner, Kim\",Contact Added Successfully.", "Pat Vendor,Failed To Add Contact." },
                        File.ReadAllLines(strStatus));
                }
                finally
                {
                    // The status file is deleted whether or not the comparison above passes.
                    File.Delete(strStatus);
                }
                // Pat Vendor comes first from the earlier single add, then the CSV rows in file
                // order; its repeated row is missing because New-MailContact refuses a name
                // already in use.
                Assert.Equal(new[] { "Pat Vendor", "Lee Supplier", "Partner, Kim" }, Tenant.Load(ui.TenantFile).MailContacts.Select(c => c.Name));
            }
        }
    }
}
