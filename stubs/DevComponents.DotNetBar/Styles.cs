// Stand-in for the DevComponents.DotNetBar styling objects (colour schemes, element and item styles, the dock
// container): plain settable values that the stand-in controls read where they paint.
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class ColorScheme
    {
        public ColorScheme()
        {
            TabItemHotBackgroundColorBlend = new BackgroundColorBlendCollection();
        }

        public ePredefinedColorScheme PredefinedColorScheme { get; set; }
        public int MenuBarBackgroundGradientAngle { get; set; }
        public int DockSiteBackColorGradientAngle { get; set; }
        public Color TabBackground { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; private set; }
    }

    public class BackgroundColorBlend
    {
        public BackgroundColorBlend(Color color, float position)
        {
            Color = color;
            Position = position;
        }

        public Color Color { get; private set; }
        public float Position { get; private set; }
    }

    public class BackgroundColorBlendCollection : List<BackgroundColorBlend>
    {
    }

    /// <summary>Style of an explorer bar, its groups' titles and bodies, and the text box border.</summary>
    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public string Class { get; set; }
    }

    /// <summary>A colour given directly or by a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of a PanelEx in one of its states.</summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx();
            BackColor2 = new ColorEx();
            BorderColor = new ColorEx();
            ForeColor = new ColorEx();
            Alignment = StringAlignment.Near;
        }

        public ColorEx BackColor1 { get; private set; }
        public ColorEx BackColor2 { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public ColorEx ForeColor { get; private set; }
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
        public eBorderType Border { get; set; }
    }

    public class DocumentDockContainer
    {
    }
}
