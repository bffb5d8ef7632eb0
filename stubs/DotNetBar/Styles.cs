// Stand-in for DevComponents.DotNetBar (UI library, not served by any registry): the style objects whose values the designers set; the values are kept.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; } = eColorSchemePart.None;
    }

    /// <summary>Look of a PanelEx; BackColor1 and ForeColor are applied to the panel when set directly.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; } = eBorderType.None;
        public DashStyle BorderDashStyle { get; set; } = DashStyle.Solid;
        public Image BackgroundImage { get; set; }
    }

    /// <summary>Background look of LabelX and MetroShell.</summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; } = eCornerType.Inherit;
    }

    /// <summary>Shape of a ButtonX; kept only.</summary>
    public abstract class ShapeDescriptor { }

    public class EllipticalShapeDescriptor : ShapeDescriptor { }
}
