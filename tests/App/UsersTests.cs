/*
 * Drives the add-user screen and the global address book end to end through UiTest. Each test
 * opens MainForm on its own tenant copy and signs in, then clicks through the home screen. It
 * checks two things: what the screens show, through the message box texts recorded in Dialogs and
 * the grid cells, and what was written to the tenant file, which is reloaded with Tenant.Load
 * after each save. Column reads SearchUserdataGridView by index: column 4 holds each row's e-mail
 * and column 5 its department. The CSV test also reads a hand-written file with CsvFileReader
 * directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.View.UserControls;
using Stubs.Office365;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The add-user screen (add, update, CSV import) and the global address book (list, search,
    /// export, row button), driven through the home screen against the tenant stand-in.
    /// </summary>
    public class UsersTests
    {
        // The home screen's buttons for the two screens.
        private const string BTN_ADD_USER = "btnAddUser";
        /// <summary>
        /// UiTest.Find throws when the named button is not shown in MainForm, so a test on another
        /// screen clicks btnHome before using either name.
        /// </summary>
        private const string BTN_ADDRESS_BOOK = "btnGlobalAddressBook";

        /// <summary>
        /// The three saves walk the screen's checks in order: all boxes empty, then a three-letter
        /// usage location that the screen refuses, then a two-letter one that it accepts.
        /// </summary>
        [Fact]
        public void AddUser_ChecksTheFields_ShowsThePassword_AndTheAddressBookListsTheUser()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                ui.Click(BTN_ADD_USER);
                // The view can show up on a later message than the click, so the test pumps the
                // message loop until it is shown, with the 30 s default.
                Assert.True(ui.Pump(() => ui.View<AddNewUserToGDL>() != null));

                // With every box empty the save stops at the first check; the text compared is the
                // one UiTest recorded when it answered that box with OK.
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.UTIL_MSG_ENTER_ALL_DETAILS, ui.Dialogs.Last());

                // Fill writes the seven boxes in its fixed order: principal name, first name, last
                // name, display name, department, country, usage location.
                Fill(ui, "zoe.lee@contoso.onmicrosoft.com", "Zoe", "Lee", "Zoe Lee", "Research", "Canada", "CAN");
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.INCORRECT_USAGE_LOCATION, ui.Dialogs.Last());

                // Only the usage location changes between the second and third saves, so the
                // earlier refusal came from that box alone.
                ui.Find<TextBox>("txtUsageLocation").Text = "CA";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_USER_UPDATED_SUCCESSFULLY, ui.Dialogs.Last());
                // The password box is read after the save and compared below with the password
                // stored for the user, so the screen shows the password that was actually set.
                string strPassword = ui.Find<TextBox>("txtPassword").Text;
                Assert.NotEqual("", strPassword);
                // Tenant.Load reads the file afresh, so these asserts see what the save wrote to
                // disk.
                TenantUser objUser = Tenant.Load(ui.TenantFile).FindUser("zoe.lee@contoso.onmicrosoft.com");
                Assert.Equal(strPassword, objUser.Password);
                Assert.Equal("Research", objUser.Department);
                Assert.Equal("CA", objUser.UsageLocation);

                // The book is reached only from the home screen, so the test goes back there
                // first.
                ui.Click("btnHome");
                OpenAddressBook(ui);
                Assert.Contains("zoe.lee@contoso.onmicrosoft.com", Column(ui, 4));
            }
        }

        /// <summary>
        /// Runs on the three seeded users; the expected row order is the order in which the tenant
        /// lists them.
        /// </summary>
        [Fact]
        public void AddressBook_SearchesByFirstName_Exports_AndUpdatesAUserFromItsRow()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                OpenAddressBook(ui);
                Assert.Equal(new[] { "admin@contoso.onmicrosoft.com", "john.smith@contoso.onmicrosoft.com", "maria.garcia@contoso.onmicrosoft.com" }, Column(ui, 4));

                // Searching with an empty box is refused with a message instead of filtering.
                ui.Click("btnSearch");
                Assert.Equal(COMMONMESSAGE.MESSAGE_SEARCH_STRING_NOT_PROVIDED, ui.Dialogs.Last());
                // Only one of the three seeded users is expected to match the text ma.
                ui.Find<TextBox>("txtSearch").Text = "ma";
                ui.Click("btnSearch");
                Assert.Equal(new[] { "maria.garcia@contoso.onmicrosoft.com" }, Column(ui, 4));
                // The presenter's widths (8:25:25:35:45:25:20:38) are the columns' shares of the grid.
                DataGridView objGrid = ui.Find<DataGridView>("SearchUserdataGridView");
                int[] arrWidths = objGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.Width).ToArray();
                // The widths add up to the grid's client width, short by at most 20 pixels. Column
                // 4 has share 45 and column 1 has share 25, so width4 * 25 / width1 should come
                // out near 45.
                Assert.InRange(arrWidths.Sum(), objGrid.ClientSize.Width - 20, objGrid.ClientSize.Width);
                Assert.InRange(arrWidths[4] * 25.0 / arrWidths[1], 44, 46);
                // A second search looks in the whole book, not in the first one's rows.
                ui.Find<TextBox>("txtSearch").Text = "jo";
                ui.Click("btnSearch");
                Assert.Equal(new[] { "john.smith@contoso.onmicrosoft.com" }, Column(ui, 4));
                // Smith is a seeded last name and finds nothing, unlike jo just above; this failed
                // search also shows as a message box.
                ui.Find<TextBox>("txtSearch").Text = "Smith";
                ui.Click("btnSearch");
                Assert.Equal(COMMONMESSAGE.MESSAGE_NO_SEARCH_RESULT_FOUND, ui.Dialogs.Last());
                // Show all brings back all three rows after the failed search.
                ui.Click("btnShowAll");
                Assert.Equal(3, Column(ui, 4).Length);

                // UiTest answers the export's folder dialog with this queued path. The success
                // message only has to start with the fixed text.
                ui.Files.Enqueue(ui.Folder);
                ui.Click("btnExport");
                Assert.StartsWith(COMMONMESSAGE.MESSAGE_CSV_CREATED_SUCCESSFULLY, ui.Dialogs.Last());
                // Exactly one file ending in -MAIL_BOX.CSV must appear; the rest of its name is
                // not checked. It holds a header, then one six-column line for each seeded user.
                string strExport = Directory.GetFiles(ui.Folder, "*-MAIL_BOX.CSV").Single();
                Assert.Equal(new[]
                {
                    "First Name,Last Name,Display Name,Email ID,Department,Country",
                    "Ada,Admin,Ada Admin,admin@contoso.onmicrosoft.com,IT,United States",
                    "John,Smith,John Smith,john.smith@contoso.onmicrosoft.com,Sales,United Kingdom",
                    "Maria,Garcia,Maria Garcia,maria.garcia@contoso.onmicrosoft.com,Finance,Spain",
                }, File.ReadAllLines(strExport));

                // The row button (column 7) of John's row opens him on the add-user screen.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(objGrid, new object[] { new DataGridViewCellEventArgs(7, 1) });
                // Row index 1 in the reflected cell click is the second row. The pump waits for
                // the add-user view that the click opens.
                Assert.True(ui.Pump(() => ui.View<AddNewUserToGDL>() != null));
                TextBox objName = ui.Find<TextBox>("txtUserPrincipalName");
                Assert.Equal("john.smith@contoso.onmicrosoft.com", objName.Text);
                // An existing user's principal name cannot be edited; the last asserts check that
                // it is editable and empty again for a new user.
                Assert.True(objName.ReadOnly);
                Assert.Equal("John Smith", ui.Find<TextBox>("txtDisplayName").Text);
                ui.Find<TextBox>("txtDepartment").Text = "Marketing";
                // The usage location is set again before saving, because save checks it, as the
                // first test showed.
                ui.Find<TextBox>("txtUsageLocation").Text = "GB";
                ui.Click("btnSave");
                Assert.Equal(COMMONMESSAGE.MESSAGE_USER_UPDATED_SUCCESSFULLY, ui.Dialogs.Last());
                // The update rewrites the existing user: the department changes and the user count
                // stays at three, so no second copy was added.
                Tenant objTenant = Tenant.Load(ui.TenantFile);
                Assert.Equal("Marketing", objTenant.FindUser("john.smith@contoso.onmicrosoft.com").Department);
                Assert.Equal(3, objTenant.Users.Count);

                // Back home, the book is read afresh and the screen adds new users again.
                ui.Click("btnHome");
                OpenAddressBook(ui);
                // The second row now reads Marketing, so the book shows the saved change and not
                // the rows it held before.
                Assert.Equal(new[] { "IT", "Marketing", "Finance" }, Column(ui, 5));
                ui.Click("btnHome");
                ui.Click(BTN_ADD_USER);
                Assert.True(ui.Pump(() => ui.View<AddNewUserToGDL>() != null));
                // After an existing user has been edited, opening the screen from home must clear
                // it back to an empty, editable principal name.
                Assert.False(ui.Find<TextBox>("txtUserPrincipalName").ReadOnly);
                Assert.Equal("", ui.Find<TextBox>("txtUserPrincipalName").Text);
            }
        }

        /// <summary>
        /// Each CSV line has six values (first name, last name, display name, e-mail, department,
        /// country), quoted where a value holds a comma.
        /// </summary>
        [Fact]
        public void ImportFromCSV_AddsEachLine_AndWritesTheStatusFile()
        {
            using (UiTest ui = UiTest.Open())
            {
                Assert.True(ui.SignIn());
                ui.Click(BTN_ADD_USER);
                Assert.True(ui.Pump(() => ui.View<AddNewUserToGDL>() != null));
                string strCSV = Path.Combine(ui.Folder, "users.csv");
                // The third line names a user who exists already, so New-MsolUser refuses it.
                File.WriteAllLines(strCSV, new[]
                {
                    "Liam,Park,Liam Park,liam.park@contoso.onmicrosoft.com,Support,Korea",
                    "Mia,Chen,\"Chen, Mia\",mia.chen@contoso.onmicrosoft.com,\"Research, Development\",Canada",
                    "John,Smith,John Smith,john.smith@contoso.onmicrosoft.com,Sales,United Kingdom",
                });
                // The import ends with one message box, so the dialog count is taken before the
                // click and the test waits up to 60 s for a new one.
                int iDialogs = ui.Dialogs.Count;
                // The queued path answers the file dialog that the import opens.
                ui.Files.Enqueue(strCSV);
                ui.Click("btnImportCSV");
                Assert.True(ui.Pump(() => ui.Dialogs.Count > iDialogs, 60000));

                // The final message splits on newline into three lines: the success text, the CSV
                // note, and the path of the status file the import wrote.
                string[] arrMessage = ui.Dialogs.Last().Split('\n');
                Assert.Equal(COMMONMESSAGE.MESSAGE_USER_ADDED_SUCCESSFULLY, arrMessage[0]);
                Assert.Equal(COMMONMESSAGE.MESSAGE_USER_USER_ADDED_CSV, arrMessage[1]);
                string strStatus = arrMessage[2];
                try
                {
                    // The status file has one line per input line, in input order: the e-mail,
                    // then either the generated password held in the tenant file or an error text.
                    // The third line fails because that user already exists.
                    string[] arrStatus = File.ReadAllLines(strStatus);
                    TenantUser objLiam = Tenant.Load(ui.TenantFile).FindUser("liam.park@contoso.onmicrosoft.com");
                    TenantUser objMia = Tenant.Load(ui.TenantFile).FindUser("mia.chen@contoso.onmicrosoft.com");
                    Assert.Equal(new[] { "liam.park@contoso.onmicrosoft.com," + objLiam.Password, "mia.chen@contoso.onmicrosoft.com," + objMia.Password, "john.smith@contoso.onmicrosoft.com,Error In Creating User" }, arrStatus);
                    Assert.Equal("Support", objLiam.Department);
                    // Quoted values keep their inner commas after the import.
                    Assert.Equal(new[] { "Chen, Mia", "Research, Development", "Canada" }, new[] { objMia.DisplayName, objMia.Department, objMia.Country });
                    // The progress bar ends at 3, the number of lines in the file, the refused
                    // line included.
                    Assert.Equal(3, ((ProgressBar)ui.Form.Controls.Find("progressBarImportCSV", true).Single()).Value);
                }
                finally
                {
                    // The status file's path comes from the message rather than the test's folder,
                    // so the test deletes it itself, even when an assertion fails.
                    File.Delete(strStatus);
                }

                // The CSV reader gives back the rows as the writer writes them: a trailing comma
                // for an empty last value, a blank line for a single empty value.
                string strRows = Path.Combine(ui.Folder, "rows.csv");
                File.WriteAllLines(strRows, new[] { "a,", "", "b,\"c,d\"" });
                System.Collections.Generic.List<string> lstRows = new System.Collections.Generic.List<string>();
                // ReadRow fills the one CsvRow for each line and returns false at the end of the
                // file, which ends the loop.
                using (CsvFileReader objReader = new CsvFileReader(strRows))
                    for (CsvRow objRow = new CsvRow(); objReader.ReadRow(objRow); )
                        lstRows.Add(string.Join("|", objRow));
                // Cells are joined with a bar. The line a, reads back as two cells, the second one
                // empty; the blank line reads as a single empty value; the quoted field keeps its
                // comma.
                Assert.Equal(new[] { "a|", "", "b|c,d" }, lstRows);
            }
        }

        /// <summary>
        /// Values are taken by position, so callers must pass all seven in the box order; fewer
        /// would throw IndexOutOfRangeException.
        /// </summary>
        private static void Fill(UiTest ui, params string[] p_arrValues)
        {
            string[] arrBoxes = { "txtUserPrincipalName", "txtFirstName", "txtLastName", "txtDisplayName", "txtDepartment", "txtCountry", "txtUsageLocation" };
            for (int i = 0; i < arrBoxes.Length; i++)
                ui.Find<TextBox>(arrBoxes[i]).Text = p_arrValues[i];
        }

        /// <summary>The home screen fetches the users first; MainForm shows the book when they are in.</summary>
        private static void OpenAddressBook(UiTest ui)
        {
            ui.Click(BTN_ADDRESS_BOOK);
            // Fetching the users can take a while, so the wait is 60 s instead of the default.
            Assert.True(ui.Pump(() => ui.View<GlobalAddressBook>() != null, 60000));
        }

        private static string[] Column(UiTest ui, int p_iColumn)
        {
            DataGridView objGrid = ui.Find<DataGridView>("SearchUserdataGridView");
            // Convert.ToString turns an empty cell into an empty string, so the arrays compare
            // cleanly.
            return objGrid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[p_iColumn].Value)).ToArray();
        }
    }
}
