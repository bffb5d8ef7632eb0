using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.View.Forms;
using SelriVel.Office365AdminTool.View.UserControls;
using Stubs.Office365;

namespace Tests.App
{
    /// <summary>
    /// Opens the program's MainForm (under Xvfb) on a fresh copy of the seeded tenant, in a temp
    /// working folder, and answers every modal dialog from the test: message boxes (MessageBox,
    /// MessageBoxEx, Util.ShowAlert; on any thread) get the next of Answers (else OK, or No where
    /// there is no OK) and their text goes to Dialogs; file and folder dialogs get the next of
    /// Files (else Cancel); any other form (SysActivation...) goes to OnForm. The title bar's
    /// BUY/SUPPORT and help buttons are Click("btnSettings") and Click("btnHelp").
    /// Usage: using (UiTest ui = UiTest.Open()) { ui.SignIn(); ... }
    /// </summary>
    public sealed class UiTest : IDisposable
    {
        public const string ADMIN = "admin@contoso.onmicrosoft.com";
        public const string ADMIN_PASSWORD = "Adm1n!Pass";

        /// <summary>Texts of the message boxes answered, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>Answers for the coming message boxes.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Paths for the coming file/folder dialogs.</summary>
        public readonly Queue<string> Files = new Queue<string>();
        /// <summary>Called (on the form's thread, after it shows) for every other modal form.</summary>
        public Action<Form> OnForm;
        /// <summary>Every form seen besides MainForm, in order.</summary>
        public readonly List<Form> Forms = new List<Form>();

        public MainForm Form;
        /// <summary>Temp working folder (save.dat lands here), holding the tenant copy and a licence file.</summary>
        public readonly string Folder;
        public readonly string TenantFile;
        public readonly string LicenceFile;
        /// <summary>Folder of Office365AdminTool.exe (licences are copied here).</summary>
        public readonly string ProgramFolder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        private readonly string m_strOldDirectory = Environment.CurrentDirectory;
        private readonly string[] m_arrOldLicences;
        private readonly HashSet<Form> m_objSeen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer m_objTimer = new System.Windows.Forms.Timer();

        private UiTest()
        {
            Folder = Path.Combine(Path.GetTempPath(), "o365ui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            TenantFile = TestTenant.UseCopy(Folder);
            LicenceFile = Path.Combine(Folder, "Office365AdminTool.lic");
            File.WriteAllText(LicenceFile, "licence for tests");
            m_arrOldLicences = Licences();
            Environment.CurrentDirectory = Folder;
            SelriVel.Office365AdminTool.Common.Common.LOGGED_USER_FIRST_NAME = "";
            SelriVel.Office365AdminTool.Common.Common.LOGGED_USER_LAST_NAME = "";
            SelriVel.Office365AdminTool.Common.Common.LOGGED_USER_DISPLAY_NAME = "";
            KeepFileDialogFolder();
            m_objTimer.Interval = 50;
            m_objTimer.Tick += (s, e) => AnswerDialogs();
            m_objTimer.Start();
        }

        /// <summary>
        /// Opens MainForm and waits until its licence check is over. The check shows the activation
        /// dialog (the licence stand-in refuses); by default it registers LicenceFile there, else
        /// p_objOnActivation handles it (and any later form).
        /// </summary>
        public static UiTest Open(Action<UiTest, Form> p_objOnActivation = null)
        {
            UiTest objUi = new UiTest();
            try
            {
                objUi.OnForm = f => { if (p_objOnActivation != null) p_objOnActivation(objUi, f); else objUi.RegisterLicence(f); };
                objUi.Form = new MainForm();
                objUi.Form.Show();
                // The licence check runs at Shown; it is over when the activation dialog has closed.
                if (!objUi.Pump(() => objUi.Forms.OfType<SysActivation>().Any(f => !f.Visible) || objUi.Form.IsDisposed, 30000))
                    throw new TimeoutException("the licence check did not finish");
                return objUi;
            }
            catch
            {
                objUi.Dispose();
                throw;
            }
        }

        /// <summary>Registers LicenceFile in the activation dialog: Browse, choose it, Activate.</summary>
        public void RegisterLicence(Form p_objActivation)
        {
            Find<RadioButton>(p_objActivation, "rdBtnRegisterLic").Checked = true;
            Files.Enqueue(LicenceFile);
            Click(p_objActivation, "BtnBrowse");
            Click(p_objActivation, "btnActivate");
        }

        /// <summary>Signs in on the sign-in screen and waits until the home screen or a message shows.</summary>
        public bool SignIn(string p_strUser = ADMIN, string p_strPassword = ADMIN_PASSWORD)
        {
            int iDialogs = Dialogs.Count;
            Find<TextBox>("txtUserName").Text = p_strUser;
            Find<TextBox>("txtPassword").Text = p_strPassword;
            Click("btnSignIn");
            Pump(() => View<CMDLetsSupport>() != null || Dialogs.Count > iDialogs, 60000);
            return View<CMDLetsSupport>() != null;
        }

        /// <summary>Runs the message loop until the condition holds; false on timeout.</summary>
        public bool Pump(Func<bool> p_objUntil, int p_iTimeoutMs = 30000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(p_iTimeoutMs);
            while (!p_objUntil())
            {
                if (DateTime.Now > dtEnd) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>The shown view of the given type, else null.</summary>
        public T View<T>() where T : Control
        {
            return Descendants(Form).OfType<T>().FirstOrDefault(IsShown);
        }

        /// <summary>The shown control of that name and type (in MainForm when no parent is given).</summary>
        public T Find<T>(string p_strName) where T : Control { return Find<T>(Form, p_strName); }

        public T Find<T>(Control p_objParent, string p_strName) where T : Control
        {
            T objFound = p_objParent.Controls.Find(p_strName, true).OfType<T>().FirstOrDefault(IsShown);
            if (objFound == null) throw new InvalidOperationException("no shown " + typeof(T).Name + " named " + p_strName);
            return objFound;
        }

        /// <summary>Clicks the named control; a modal dialog it opens is answered meanwhile.</summary>
        public void Click(string p_strName) { Click(Form, p_strName); }

        public void Click(Control p_objParent, string p_strName)
        {
            Control objControl = Find<Control>(p_objParent, p_strName);
            if (objControl is Button) ((Button)objControl).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objControl, new object[] { EventArgs.Empty });
        }

        /// <summary>A left click as the window system hands it to the control: button down, then up.</summary>
        public void MouseClick(Control p_objControl)
        {
            MethodInfo objWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int iMessage in new[] { 0x0201, 0x0202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP at (5, 5)
                objWndProc.Invoke(p_objControl, new object[] { Message.Create(p_objControl.Handle, iMessage, (IntPtr)(iMessage == 0x0201 ? 1 : 0), (IntPtr)0x50005) });
        }

        private static bool IsShown(Control p_objControl)
        {
            for (Control c = p_objControl; c != null; c = c.Parent)
                if (!c.Visible || c.IsDisposed) return false;
            return true;
        }

        private static IEnumerable<Control> Descendants(Control p_objParent)
        {
            if (p_objParent == null || p_objParent.IsDisposed) yield break;
            foreach (Control c in p_objParent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        private static object Field(object p_obj, Type p_objType, string p_strName)
        {
            return p_objType.GetField(p_strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_obj);
        }

        /// <summary>
        /// Runs on the timer (also inside modal loops): finds newly shown forms and answers them on
        /// their own thread, after this tick returns, so that nested dialogs get answered too.
        /// </summary>
        private void AnswerDialogs()
        {
            Form[] arrForms;
            lock (m_objSeen) arrForms = Application.OpenForms.Cast<Form>().ToArray();
            foreach (Form f in arrForms)
            {
                if (f == Form || m_objSeen.Contains(f) || !f.Visible || !f.IsHandleCreated) continue;
                m_objSeen.Add(f);
                Forms.Add(f);
                Type objType = f.GetType();
                if (objType.Name == "MessageBoxForm" || f.Name == "MessageBoxEx")
                {
                    Form objBox = f;
                    f.BeginInvoke((Action)(() => AnswerMessage(objBox)));
                }
                else if (objType.Name == "DialogForm")
                {
                    object objOwner = Field(f, objType, "owner");
                    string strPath = Files.Count > 0 ? Files.Dequeue() : null;
                    if (strPath == null)
                        f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
                    else if (objOwner is FileDialog)
                    {
                        ComboBox objName = (ComboBox)Field(objOwner, typeof(FileDialog), "fileNameComboBox");
                        Button objOk = (Button)Field(objOwner, typeof(FileDialog), "openSaveButton");
                        f.BeginInvoke((Action)(() => { objName.Text = strPath; objOk.PerformClick(); }));
                    }
                    else if (objOwner is FolderBrowserDialog)
                        f.BeginInvoke((Action)(() => { ((FolderBrowserDialog)objOwner).SelectedPath = strPath; f.DialogResult = DialogResult.OK; }));
                }
                else if (OnForm != null)
                {
                    Form objForm = f;
                    f.BeginInvoke((Action)(() => OnForm(objForm)));
                }
                else
                    f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
            }
        }

        /// <summary>
        /// Records the box's text and answers it. Mono's MessageBox (also behind Util.ShowAlert)
        /// keeps its text in a field; the MessageBoxEx stand-in shows it in lblMessage, with one
        /// button per answer.
        /// </summary>
        private void AnswerMessage(Form p_objBox)
        {
            string strText;
            DialogResult[] arrOffered;
            Type objType = p_objBox.GetType();
            if (p_objBox.Name == "MessageBoxEx")
            {
                strText = p_objBox.Controls.Find("lblMessage", true)[0].Text;
                arrOffered = Descendants(p_objBox).OfType<Button>().Select(b => b.DialogResult).ToArray();
            }
            else
            {
                strText = (string)Field(p_objBox, objType, "msgbox_text");
                MessageBoxButtons enButtons = (MessageBoxButtons)Field(p_objBox, objType, "msgbox_buttons");
                arrOffered = enButtons == MessageBoxButtons.OK ? new[] { DialogResult.OK }
                    : enButtons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : enButtons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel }
                    : new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            }
            DialogResult enAnswer;
            lock (Dialogs)
            {
                Dialogs.Add(strText);
                enAnswer = Answers.Count > 0 ? Answers.Dequeue()
                    : arrOffered.Contains(DialogResult.OK) ? DialogResult.OK
                    : arrOffered.Contains(DialogResult.No) ? DialogResult.No : DialogResult.Cancel;
            }
            p_objBox.DialogResult = enAnswer;
        }

        /// <summary>
        /// Mono's file dialog opens in the last folder it used (kept in ~/.mono/mwf_config) and hangs
        /// when that folder is gone, as these temp folders are after a test: point it at the temp root.
        /// </summary>
        private static void KeepFileDialogFolder()
        {
            Type objConfig = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            if (objConfig != null)
                objConfig.GetMethod("SetValue", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetTempPath() });
        }

        private string[] Licences()
        {
            return Directory.GetFiles(ProgramFolder, "*.lic").Concat(Directory.GetFiles(ProgramFolder, "*.Lic")).Distinct().ToArray();
        }

        /// <summary>Closes MainForm (answering its question Yes) and removes what the run left.</summary>
        public void Dispose()
        {
            try
            {
                if (Form != null && !Form.IsDisposed)
                {
                    Answers.Clear();
                    Answers.Enqueue(DialogResult.Yes);
                    Form.Close();
                    Pump(() => Form.IsDisposed || !Form.Visible, 5000);
                    if (!Form.IsDisposed) Form.Dispose();
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (!f.IsDisposed) f.Dispose();
                Application.DoEvents();
            }
            finally
            {
                KeepFileDialogFolder();
                m_objTimer.Stop();
                m_objTimer.Dispose();
                Environment.CurrentDirectory = m_strOldDirectory;
                foreach (string strLicence in Licences().Except(m_arrOldLicences)) File.Delete(strLicence);
                Tenant.Current = null;
                try { Directory.Delete(Folder, true); } catch (IOException) { }
            }
        }
    }
}
