// Stand-in for RicherTextBox (a rich text editor control, not served by any registry): a RichTextBox under a small bold/italic/underline tool strip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RicherTextBox
{
    public class RicherTextBox : UserControl
    {
        private readonly RichTextBox m_rtbDocument;
        private readonly ToolStrip m_objToolStrip;
        private readonly ToolStripButton m_btnBold;
        private readonly ToolStripButton m_btnItalic;
        private readonly ToolStripButton m_btnUnderline;

        public RicherTextBox()
        {
            m_rtbDocument = new RichTextBox { Name = "rtbDocument", Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            m_btnBold = new ToolStripButton("B") { Name = "tsbtnBold" };
            m_btnItalic = new ToolStripButton("I") { Name = "tsbtnItalic" };
            m_btnUnderline = new ToolStripButton("U") { Name = "tsbtnUnderline" };
            m_btnBold.Click += (s, e) => ToggleStyle(FontStyle.Bold);
            m_btnItalic.Click += (s, e) => ToggleStyle(FontStyle.Italic);
            m_btnUnderline.Click += (s, e) => ToggleStyle(FontStyle.Underline);
            // A click puts the caret in the editor, as in a TextBox, also when no control of the form held the focus.
            m_rtbDocument.MouseDown += (s, e) => m_rtbDocument.Focus();
            m_objToolStrip = new ToolStrip(m_btnBold, m_btnItalic, m_btnUnderline) { Name = "tsMain", Dock = DockStyle.Top };
            Controls.Add(m_rtbDocument);
            Controls.Add(m_objToolStrip);
        }

        private void ToggleStyle(FontStyle p_eStyle)
        {
            Font l_objFont = m_rtbDocument.SelectionFont ?? m_rtbDocument.Font;
            m_rtbDocument.SelectionFont = new Font(l_objFont, l_objFont.Style ^ p_eStyle);
        }

        #region TEXT

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_rtbDocument.Text; }
            set { m_rtbDocument.Text = value; }
        }

        public string Rtf
        {
            get { return m_rtbDocument.Rtf; }
            set { m_rtbDocument.Rtf = value; }
        }

        /// <summary>Appends p_strText at the end of the document.</summary>
        public void AppendCompanyLogoToRTBOX(string p_strText)
        {
            m_rtbDocument.AppendText(p_strText);
        }

        /// <summary>Indent step in pixels of the indent/outdent commands.</summary>
        public int INDENT { get; set; } = 10;

        #endregion

        #region TOOL STRIP

        public bool ToolStripVisible { get { return m_objToolStrip.Visible; } set { m_objToolStrip.Visible = value; } }
        public bool BoldVisible { get { return m_btnBold.Visible; } set { m_btnBold.Visible = value; } }
        public bool ItalicVisible { get { return m_btnItalic.Visible; } set { m_btnItalic.Visible = value; } }
        public bool UnderlineVisible { get { return m_btnUnderline.Visible; } set { m_btnUnderline.Visible = value; } }

        // The tool strip offers bold, italic and underline only; the other commands' settings are kept.
        public bool AlignCenterVisible { get; set; }
        public bool AlignLeftVisible { get; set; }
        public bool AlignRightVisible { get; set; }
        public bool BulletsVisible { get; set; }
        public bool ChooseFontVisible { get; set; }
        public bool FindReplaceVisible { get; set; }
        public bool FontColorVisible { get; set; }
        public bool FontFamilyVisible { get; set; }
        public bool FontSizeVisible { get; set; }
        public bool GroupAlignmentVisible { get; set; }
        public bool GroupBoldUnderlineItalicVisible { get; set; }
        public bool GroupFontColorVisible { get; set; }
        public bool GroupFontNameAndSizeVisible { get; set; }
        public bool GroupIndentationAndBulletsVisible { get; set; }
        public bool GroupInsertVisible { get; set; }
        public bool GroupSaveAndLoadVisible { get; set; }
        public bool GroupZoomVisible { get; set; }
        public bool IndentVisible { get; set; }
        public bool InsertPictureVisible { get; set; }
        public bool LoadVisible { get; set; }
        public bool OutdentVisible { get; set; }
        public bool SaveVisible { get; set; }
        public bool SeparatorAlignVisible { get; set; }
        public bool SeparatorBoldUnderlineItalicVisible { get; set; }
        public bool SeparatorFontColorVisible { get; set; }
        public bool SeparatorFontVisible { get; set; }
        public bool SeparatorIndentAndBulletsVisible { get; set; }
        public bool SeparatorInsertVisible { get; set; }
        public bool SeparatorSaveLoadVisible { get; set; }
        public bool WordWrapVisible { get; set; }
        public bool ZoomFactorTextVisible { get; set; }
        public bool ZoomInVisible { get; set; }
        public bool ZoomOutVisible { get; set; }

        #endregion
    }
}
