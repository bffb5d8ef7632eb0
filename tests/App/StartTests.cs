/*
 * Drives the whole application through MainForm with UiTest. With no handler passed to Open, the
 * start leaves a licence registered and opens the sign-in screen. One test instead passes its own
 * handler to work through the activation form's errors and cancel. The other tests cover sign-in
 * and the home screen, the Support, Buy and Help buttons, the single-instance mutex, and the close
 * question. Message boxes are recorded in ui.Dialogs and answered from ui.Answers. Each answer
 * must therefore be queued before the click that raises the box.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.View.Forms;
using SelriVel.Office365AdminTool.View.UserControls;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// Start, licence activation, sign-in, home screen and close, through MainForm.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Start_ShowsActivation_RegisteringALicenceFileUnlocks_AndOpensTheSignInScreen()
        {
            using (UiTest ui = UiTest.Open())
            {
                // Exactly one activation form opened at start. Registering the licence writes the
                // licence file into the program folder and marks the window title as the full
                // version.
                Assert.Single(ui.Forms.OfType<SysActivation>());
                Assert.Contains(COMMONMESSAGE.UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY, ui.Dialogs);
                Assert.True(File.Exists(Path.Combine(ui.ProgramFolder, "Office365AdminTool.Lic")));
                Assert.EndsWith("-Full Version", ui.Form.Text);
                // A licensed run labels the settings button SUPPORT. An unactivated run shows BUY,
                // which the browser test below forces.
                Assert.Equal("SUPPORT", ui.Find<Button>("btnSettings").Text);
                Assert.NotNull(ui.View<SignInCredential>());
            }
        }

        [Fact]
        public void Activation_EmptyFieldsAndUnreachableMailServerAlert_CancelAsksAndCloses()
        {
            // Set by the handler while the activation form is open during Open, and asserted only
            // after Open returns.
            bool bEmailFieldsOpen = false;
            Action<UiTest, Form> objActivate = (ui, f) =>
            {
                // Three activate clicks: with no licence file chosen, then with the request option
                // selected but the fields empty, then with both fields filled, which tries to mail
                // the request and fails. After that, two cancels.
                ui.Click(f, "btnActivate");
                ui.Find<RadioButton>(f, "rbtGetLicensFile").Checked = true;
                // Choosing the request option enables the e-mail box and disables the browse
                // button.
                bEmailFieldsOpen = ui.Find<TextBox>(f, "TxtBoxPurchaseEmailID").Enabled && !ui.Find<Button>(f, "BtnBrowse").Enabled;
                ui.Click(f, "btnActivate");
                ui.Find<TextBox>(f, "txtBoxPurchaseOrderID").Text = "PO-1";
                ui.Find<TextBox>(f, "TxtBoxPurchaseEmailID").Text = "buyer@example.com";
                ui.Click(f, "btnActivate");
                // The close question is asked during the cancel click, so its answer must already
                // be queued. No keeps the form open and Yes closes it.
                ui.Answers.Enqueue(DialogResult.No);
                ui.Click(f, "btnCancel");
                ui.Answers.Enqueue(DialogResult.Yes);
                ui.Click(f, "btnCancel");
            };
            // A demo licence beside the program is what the request mail carries.
            string strDemo = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Demo.Lic");
            // Written before Open, because the request path sends this file. Deleted in finally so
            // no other test finds it.
            File.WriteAllText(strDemo, "demo");
            try
            {
                using (UiTest ui = UiTest.Open(objActivate))
                {
                    Assert.Equal(new[] {
                        COMMONMESSAGE.UTIL_MSG_SELECT_LICENSE_FILE, COMMONMESSAGE.UTIL_MSG_SELECT_LICENSE_FILE,
                        COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS,
                        COMMONMESSAGE.UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE,
                        COMMONMESSAGE.MESSAGE_MAIN_FORM_CLOSE, COMMONMESSAGE.MESSAGE_MAIN_FORM_CLOSE }, ui.Dialogs);
                    Assert.True(bEmailFieldsOpen);
                    // Answering Yes to the close question on the activation form disposes MainForm
                    // as well.
                    Assert.True(ui.Form.IsDisposed);
                }
            }
            finally
            {
                File.Delete(strDemo);
            }
        }

        [Fact]
        public void SignIn_RefusesBadDomainAndWrongPassword_ThenShowsHome_AndRemembersTheName()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.False(ui.SignIn("admin@contoso.com", UiTest.ADMIN_PASSWORD));
                Assert.Contains(".onmicrosoft.com", ui.Dialogs.Last());
                Assert.False(ui.SignIn(UiTest.ADMIN, "wrong"));
                Assert.NotEmpty(ui.Dialogs.Last());
                Assert.NotNull(ui.View<SignInCredential>());
                // Count taken here so the test can prove that the successful sign-in below raises
                // no message box.
                int iDialogs = ui.Dialogs.Count;

                Assert.True(ui.SignIn());
                Assert.Equal(iDialogs, ui.Dialogs.Count);
                // The home screen header carries both the first and the last name of the signed-in
                // user.
                string strHeader = ui.Find<Label>(ui.View<CMDLetsSupport>(), "lblUserName").Text;
                Assert.Contains("Ada", strHeader);
                Assert.Contains("Admin", strHeader);

                // Every screen's Home button returns to the home screen.
                ui.Click("btnSignature");
                Assert.NotNull(ui.View<AddSignature>());
                ui.Click("btnHome");
                Assert.NotNull(ui.View<CMDLetsSupport>());

                // The name is kept encrypted in save.dat and read back by the next sign-in screen.
                Assert.DoesNotContain("admin", File.ReadAllText(Path.Combine(ui.Folder, "save.dat")));
                // A fresh sign-in screen reads save.dat by itself, so the decrypted name must
                // equal the full sign-in name.
                using (SignInCredential objNext = new SignInCredential())
                    Assert.Equal(UiTest.ADMIN, objNext.GetValueEnterFromUserName());
            }
        }

        [Fact]
        public void SupportAndBuyButtons_OpenTheirLinksInTheBrowser_BuyThenOffersActivation_HelpHandsHelpPdfToTheViewer()
        {
            // PATH is kept here and restored in finally, because the test puts in front of it
            // folders whose programs log the path or link they are asked to open.
            string strPath = Environment.GetEnvironmentVariable("PATH");
            string strBrowser = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "IExplore"));
            string strOpener = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "App", "xdg-open"));
            using (UiTest ui = UiTest.Open())
            {
                string strLog = Path.Combine(ui.Folder, "IExplore.log");
                string strPdfLog = Path.Combine(ui.Folder, "xdg-open.log");
                // Prepended so these programs are found before any others. Their log file paths
                // are passed through environment variables.
                Environment.SetEnvironmentVariable("PATH", strBrowser + Path.PathSeparator + strOpener + Path.PathSeparator + strPath);
                Environment.SetEnvironmentVariable("IEXPLORE_LOG", strLog);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", strPdfLog);
                try
                {
                    ui.Click("btnSettings");
                    // The browser runs as another process, so the test pumps for up to ten seconds
                    // until the log holds text.
                    Assert.True(ui.Pump(() => File.Exists(strLog) && File.ReadAllText(strLog).Length > 0, 10000));
                    Assert.Equal("https://example.com/office365-admin-manager/support", File.ReadAllText(strLog).Trim());
                    Assert.EndsWith("-Full Version", ui.Form.Text);

                    // BUY, as a run that was not activated shows it: the buy link, then activation.
                    ui.Form.Controls.OfType<DevComponents.DotNetBar.Metro.MetroShell>().Single().SettingsButtonText = "BUY";
                    ui.Click("btnSettings");
                    Assert.True(ui.Pump(() => File.ReadAllLines(strLog).Length == 2, 10000));
                    Assert.Equal("https://example.com/office365-admin-manager/buy", File.ReadAllLines(strLog)[1]);
                    Assert.Equal(2, ui.Forms.OfType<SysActivation>().Count());
                    Assert.Equal("SUPPORT", ui.Find<Button>("btnSettings").Text);

                    // Help: Help.Pdf beside the program goes to the desktop's opener (xdg-open).
                    ui.Click("btnHelp");
                    Assert.True(ui.Pump(() => File.Exists(strPdfLog) && File.ReadAllText(strPdfLog).Length > 0, 10000));
                    Assert.Equal(Path.Combine(Application.StartupPath, "Help.Pdf"), File.ReadAllText(strPdfLog).Trim());
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", strPath);
                    Environment.SetEnvironmentVariable("IEXPLORE_LOG", null);
                    Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
                }
            }
        }

        [Fact]
        public void SecondCopy_IsRefusedWithAMessage()
        {
            using (UiTest ui = UiTest.Open())
            using (Mutex objFirstCopy = new Mutex(true, "Office 365 Admin Manager"))
            {
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(COMMONMESSAGE.MESSAGE_ALREADY_RUNNING, ui.Dialogs.Last());
                Assert.Single(Application.OpenForms.OfType<MainForm>());
            }
        }

        [Fact]
        public void Close_AsksFirst_NoKeepsTheWindow_YesCloses()
        {
            using (UiTest ui = UiTest.Open())
            {
                // The question is asked on every close attempt. No keeps the window, so Yes has to
                // be queued separately for the second attempt.
                ui.Answers.Enqueue(DialogResult.No);
                ui.Form.Close();
                Assert.False(ui.Form.IsDisposed);
                Assert.Equal(COMMONMESSAGE.MESSAGE_MAIN_FORM_CLOSE, ui.Dialogs.Last());
                ui.Answers.Enqueue(DialogResult.Yes);
                ui.Form.Close();
                // Disposal after Yes may finish later, so the test pumps for up to five seconds.
                Assert.True(ui.Pump(() => ui.Form.IsDisposed, 5000));
            }
        }
    }
}
