// Stand-in for the DevComponents.DotNetBar enumerations, with the values the callers name.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBorderType { NoBorder, SingleLine, Etched }

    public enum eButtonStyle { Default, ImageAndText }

    public enum eColorSchemePart
    {
        None, BarBackground, BarDockedBorder, BarLightBorder, ItemText, ItemPressedBackground, ItemPressedBackground2,
        ItemCheckedBackground, ItemCheckedBackground2, PanelBackground, PanelBorder, PanelText
    }

    /// <summary>
    /// Only Top is defined, while the library's eDockSide also has sides such as Left and Bottom,
    /// so member numbers here can differ from the library's.
    /// </summary>
    public enum eDockSide { Top }

    public enum eDotNetBarStyle { Office2003, VS2005 }

    public enum eHotTrackingStyle { Default, Underline }

    public enum eItemAlignment { Near, Far }

    public enum ePredefinedColorScheme { Default, Blue2000, Blue2003, Standard }

    /// <summary>Shortcut keys; each value is the key combination it stands for.</summary>
    public enum eShortcut
    {
        F1 = Keys.F1, F7 = Keys.F7, Del = Keys.Delete, Ins = Keys.Insert,
        CtrlA = Keys.Control | Keys.A, CtrlC = Keys.Control | Keys.C, CtrlD = Keys.Control | Keys.D, CtrlE = Keys.Control | Keys.E,
        CtrlM = Keys.Control | Keys.M, CtrlQ = Keys.Control | Keys.Q, CtrlS = Keys.Control | Keys.S, CtrlV = Keys.Control | Keys.V,
        CtrlX = Keys.Control | Keys.X, CtrlY = Keys.Control | Keys.Y, CtrlZ = Keys.Control | Keys.Z, CtrlF4 = Keys.Control | Keys.F4
    }

    public enum eStyleBackgroundImage { RightBottom }

    public enum eStyleBorderType { None, Solid }

    public enum eTabLayoutType { FixedWithNavigationBox }

    public enum eTabStripAlignment { Left }

    public enum eTabStripStyle { SimulatedTheme, VS2005Document }

    public enum eTooltipColor { Default, Yellow, Gray, SuperCoolBlue, Lemon }
}
