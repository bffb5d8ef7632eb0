// Stand-in for DevComponents.DotNetBar.MessageBoxEx (UI library, not served by any registry): a real modal message box; text markup is shown as plain text.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        /// <summary>
        /// ButtonsDividerVisible, AntiAlias and EnableGlass are only kept here. Nothing in this
        /// stub's dialog reads them, whereas DotNetBar's own box applies them when it draws itself.
        /// </summary>
        public static bool ButtonsDividerVisible { get; set; }
        public static bool AntiAlias { get; set; }
        public static bool EnableGlass { get; set; }
        public static bool UseSystemLocalizedString { get; set; }
        public static bool TextMarkupEnabled { get; set; }
        public static FormStartPosition DefaultStartPosition { get; set; } = FormStartPosition.CenterParent;
        public static Color MessageBoxTextColor { get; set; } = SystemColors.ControlText;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(null, text, caption, buttons, icon); }

        /// <summary>Shows the box modally and returns the button the user chose.</summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (MessageBoxExForm l_objForm = new MessageBoxExForm(TextMarkupEnabled ? MarkupText.ToPlain(text) : text, caption, buttons, icon))
            {
                return owner == null ? l_objForm.ShowDialog() : l_objForm.ShowDialog(owner);
            }
        }
    }

    /// <summary>The dialog behind MessageBoxEx: message label "lblMessage", one button per answer.</summary>
    internal class MessageBoxExForm : Form
    {
        public MessageBoxExForm(string p_strText, string p_strCaption, MessageBoxButtons p_eButtons, MessageBoxIcon p_eIcon)
        {
            Name = "MessageBoxEx";
            Text = p_strCaption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = MessageBoxEx.DefaultStartPosition;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);

            TableLayoutPanel l_objLayout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
            Icon l_objIcon = GetIcon(p_eIcon);
            if (l_objIcon != null)
                l_objLayout.Controls.Add(new PictureBox { Image = l_objIcon.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(0, 0, 10, 0) }, 0, 0);
            Label l_objLabel = new Label
            {
                Name = "lblMessage",
                Text = p_strText ?? "",
                AutoSize = true,
                MaximumSize = new Size(500, 0),
                ForeColor = MessageBoxEx.MessageBoxTextColor
            };
            l_objLayout.Controls.Add(l_objLabel, 1, 0);

            FlowLayoutPanel l_objButtons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, Margin = new Padding(0, 10, 0, 0) };
            DialogResult[] l_arrResults = GetResults(p_eButtons);
            for (int l_intIndex = l_arrResults.Length - 1; l_intIndex >= 0; l_intIndex--)
            {
                DialogResult l_eResult = l_arrResults[l_intIndex];
                // The caption is the DialogResult name (OK, Cancel, Yes, No...) whatever
                // UseSystemLocalizedString holds, because this stub never reads that setting; the
                // library can take the system's localized button texts instead.
                Button l_objButton = new Button { Name = "btn" + l_eResult, Text = l_eResult.ToString(), DialogResult = l_eResult };
                l_objButtons.Controls.Add(l_objButton);
                if (l_intIndex == 0)
                    AcceptButton = l_objButton;
                if (l_eResult == DialogResult.Cancel || l_eResult == DialogResult.No || l_arrResults.Length == 1)
                    CancelButton = l_objButton;
            }
            l_objLayout.Controls.Add(l_objButtons, 0, 1);
            l_objLayout.SetColumnSpan(l_objButtons, 2);
            Controls.Add(l_objLayout);
        }

        private static DialogResult[] GetResults(MessageBoxButtons p_eButtons)
        {
            switch (p_eButtons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon GetIcon(MessageBoxIcon p_eIcon)
        {
            switch (p_eIcon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
