// Stand-in for DevComponents.DotNetBar (UI library, not served by any registry): the style enums the designers set.
namespace DevComponents.DotNetBar
{
    public enum eStyle { Metro }
    public enum eDotNetBarStyle { StyleManagerControlled, Metro }
    public enum eCornerType { Inherit, Square }
    public enum eBorderType { None, SingleLine }
    public enum eButtonColor { Magenta, BlueOrb, OrangeWithBackground, Flat }
    public enum eColorSchemePart { None, PanelBackground, PanelText, PanelBorder, ItemText }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eSlideSide { Left }
}
