// Stand-in for DevComponents.DotNetBar (UI library, not served by any registry): ribbon items and the StyleManager, which keep their settings.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool BeginGroup { get; set; }
    }

    public class ButtonItem : BaseItem
    {
        public bool AutoExpandOnClick { get; set; }
        public bool CanCustomize { get; set; } = true;
        public Size ImageFixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public bool ShowSubItems { get; set; } = true;
    }

    public class QatCustomizeItem : BaseItem { }

    /// <summary>Application-wide style settings; kept only.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer p_objContainer) { p_objContainer?.Add(this); }
        public Color ManagerColorTint { get; set; }
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroTabItem : BaseItem
    {
        public bool Checked { get; set; }
    }

    public class MetroAppButton : ButtonItem { }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        /// <summary>
        /// Both colours are dropped in this stub, whereas DotNetBar keeps them as the canvas and
        /// base colours from which it builds its Metro colour table.
        /// </summary>
        public MetroColorGeneratorParameters(Color p_objCanvasColor, Color p_objBaseColor)
        {
        }
    }
}
