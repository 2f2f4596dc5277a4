// Stand-in for the DevExpress WinForms controls, which no registry here serves: the layout
// control, with only the members that GarneVik calls.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutAppearance
    {
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }

    public class LayoutControl : Panel
    {
        public LayoutAppearance Appearance { get; } = new LayoutAppearance();
    }

    public class EmptySpaceItem
    {
        public int Width { get; set; }
    }
}
