// Stand-in for DevComponents.DotNetBar (UI library, not served by any registry): PanelEx, LabelX, ButtonX, SlidePanel over plain WinForms controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A Panel that keeps the DotNetBar style settings and paints its background image.</summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool MarkupUsesStyleAlignment { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!Style.BackColor1.Color.IsEmpty)
                using (Brush l_objBrush = new SolidBrush(Style.BackColor1.Color))
                    e.Graphics.FillRectangle(l_objBrush, ClientRectangle);
            if (Style.BackgroundImage != null)
                e.Graphics.DrawImage(Style.BackgroundImage, ClientRectangle);
            if (Style.Border != eBorderType.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A Label whose text markup is shown as plain text.</summary>
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        [DefaultValue("")]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = MarkupText.ToPlain(value); }
        }
    }

    /// <summary>A Button that keeps the DotNetBar colour, shape and style settings.</summary>
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public ShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>The base of the program's screens: a UserControl that a MetroAppForm shows.</summary>
    public class SlidePanel : UserControl
    {
    }
}
