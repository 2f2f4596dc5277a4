// Stand-in for the DevExpress WinForms controls, which no registry here serves: the look-and-feel
// settings and the appearance objects, with only the members that GarneVik calls.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; } = Color.Empty;

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    /// <summary>
    /// Held only: the controls here draw with the WinForms look.
    /// </summary>
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public string SkinName { get; set; }
    }
}
