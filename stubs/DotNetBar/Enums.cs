// Stand-in for DevComponents.DotNetBar (UI library, not served by any registry): the style enums the designers set.
namespace DevComponents.DotNetBar
{
    public enum eStyle { Office2007Blue, Office2010Silver, Windows7Blue, VisualStudio2010Blue, Metro }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManagerControlled, Metro }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eBorderType { None, Sunken, Raised, Etched, Bump, SingleLine, DoubleLine }
    public enum eButtonColor { Blue, BlueWithBackground, Magenta, BlueOrb, Orange, OrangeWithBackground, Office2007WithBackground, Flat }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelText, PanelBorder, ItemText, ItemBackground, ItemBackground2, BarBackground, BarBackground2 }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eSlideSide { Left, Right, Top, Bottom }
}
