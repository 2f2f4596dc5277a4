/*
 * Toggles a TextEdit between a borderless, disabled, read-only label look on a chosen background
 * and an editable, bordered look on white. Both keep black text, so switching back and forth
 * changes only state, frame and background.
 */
using DevExpress.XtraEditors;
using System.Drawing;

namespace GarneVik.Common.Extention
{
    public static class TextEditExtention
    {
        public static void LabelAppearance(this TextEdit ctrl,Color color )
        {
            ctrl.Enabled = false;
            ctrl.ReadOnly = true;
            ctrl.ForeColor = Color.Black;
            ctrl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ctrl.BackColor = color;
        }

        public static void NormalAppearance(this TextEdit ctrl)
        {
            ctrl.Enabled = true;
            ctrl.ReadOnly = false;
            ctrl.ForeColor = Color.Black;
            ctrl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            ctrl.BackColor = Color.White;
        }
    }
}
