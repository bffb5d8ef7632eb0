// Stand-in for DevComponents.DotNetBar.Metro (UI library, not served by any registry): MetroAppForm (a Form) and MetroShell (a caption strip with the settings and help buttons over a content area).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>The localizable texts of the shell's menus; kept only.</summary>
    public class SystemTextContainer
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>
    /// A caption strip holding the settings button (caption SettingsButtonText) and the help
    /// button (caption HelpButtonText, "?" when null), above a content area in which the form's
    /// modal panels are shown.
    /// </summary>
    public class MetroShell : Panel
    {
        private readonly Panel m_pnlCaption;
        private readonly Button m_btnSettings;
        private readonly Button m_btnHelp;
        private readonly Panel m_pnlContent;
        private string m_strHelpButtonText;

        public event EventHandler SettingsButtonClick;
        public event EventHandler HelpButtonClick;

        public MetroShell()
        {
            m_pnlContent = new Panel { Name = "pnlContent", Dock = DockStyle.Fill };
            m_btnHelp = new Button { Name = "btnHelp", Text = "?", Dock = DockStyle.Right, Width = 30, FlatStyle = FlatStyle.Flat };
            m_btnSettings = new Button { Name = "btnSettings", Dock = DockStyle.Right, Width = 80, FlatStyle = FlatStyle.Flat };
            m_btnHelp.Click += (s, e) => HelpButtonClick?.Invoke(this, EventArgs.Empty);
            m_btnSettings.Click += (s, e) => SettingsButtonClick?.Invoke(this, EventArgs.Empty);
            m_pnlCaption = new Panel { Name = "pnlCaption", Dock = DockStyle.Top, Height = 30 };
            m_pnlCaption.Controls.Add(m_btnSettings);
            m_pnlCaption.Controls.Add(m_btnHelp);
            Controls.Add(m_pnlContent);
            Controls.Add(m_pnlCaption);
        }

        /// <summary>The area below the caption strip.</summary>
        internal Panel ContentPanel { get { return m_pnlContent; } }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public SystemTextContainer SystemText { get; } = new SystemTextContainer();
        public Font CaptionFont { get; set; }
        public Font KeyTipsFont { get; set; }
        public Font TabStripFont { get; set; }

        public bool CaptionVisible
        {
            get { return m_pnlCaption.Visible; }
            set { m_pnlCaption.Visible = value; }
        }

        public string SettingsButtonText
        {
            get { return m_btnSettings.Text; }
            set { m_btnSettings.Text = value; }
        }

        public string HelpButtonText
        {
            get { return m_strHelpButtonText; }
            set { m_strHelpButtonText = value; m_btnHelp.Text = value ?? "?"; }
        }
    }

    /// <summary>A Form that shows one modal panel at a time over its content.</summary>
    public class MetroAppForm : Form
    {
        private Control m_objModalPanel;

        /// <summary>False fixes the border so the form cannot be resized.</summary>
        public bool Sizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        /// <summary>
        /// Shows p_objControl filling the form below the shell's caption strip (the whole form when
        /// there is no shell), in front of everything else; the panel shown before is removed, handing
        /// its focus to the new one.
        /// </summary>
        public void ShowModalPanel(Control p_objControl, eSlideSide p_eSlideSide)
        {
            Control l_objHost = this;
            foreach (Control l_objChild in Controls)
            {
                if (l_objChild is MetroShell)
                {
                    l_objHost = ((MetroShell)l_objChild).ContentPanel;
                    break;
                }
            }
            Control l_objShown = m_objModalPanel;
            m_objModalPanel = p_objControl;
            p_objControl.Dock = DockStyle.Fill;
            if (p_objControl.Parent != l_objHost)
                l_objHost.Controls.Add(p_objControl);
            p_objControl.Visible = true;
            p_objControl.BringToFront();
            if (l_objShown != null && l_objShown != p_objControl && l_objShown.Parent != null)
            {
                // The focus moves to the new panel first: a removed control would keep it, out of the
                // form's reach.
                if (l_objShown.ContainsFocus)
                    p_objControl.Focus();
                l_objShown.Parent.Controls.Remove(l_objShown);
            }
        }
    }
}
