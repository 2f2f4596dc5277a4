/*
 * Switches the TextEdit children of a DevExpress LayoutControl between a read-only label look and
 * normal editing, and evens out two empty spacers around buttons.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Drawing;
using System.Linq;

namespace GarneVik.Common.Extention
{
    public static class LayoutControlExtention
    {
        public static void SetEnableItemForceColor(this LayoutControl ctrl)
        {
            ctrl.Appearance.DisabledLayoutItem.ForeColor = Color.Black;
        }

        /// <summary>
        /// Sets black as the fore color of disabled layout items, then changes only the TextEdit
        /// controls held directly in Controls; other editors keep their look.
        /// </summary>
        public static void LabelAppearance(this LayoutControl ctrl,Color color)
        {
            SetEnableItemForceColor(ctrl);
            foreach (var item in ctrl.Controls.OfType<TextEdit>())
            {
                item.LabelAppearance(color);
            }
        }

        public static void CenterButtons(this LayoutControl ctrl, EmptySpaceItem emptySpaceItemLeft, EmptySpaceItem emptySpaceItemRight)
        {
            // Both spacers get the mean width, so the buttons between them sit centered: widths
            // 100 and 60 become 80 and 80, and an odd total such as 161 also gives 80 each.
            int w = (emptySpaceItemLeft.Width + emptySpaceItemRight.Width) / 2;
            emptySpaceItemLeft.Width = w;
            emptySpaceItemRight.Width = w;
        }

        public static void NormalAppearance(this LayoutControl ctrl)
        {
            foreach (var item in ctrl.Controls.OfType<TextEdit>())
            {
                item.NormalAppearance();
            }
        }
    }
}
