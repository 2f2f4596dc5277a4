/*
 * Gives one RadioGroup its own skin instead of the application default; a null or empty skinName
 * falls back to "Seven Classic".
 */
using DevExpress.XtraEditors;

namespace GarneVik.Common.Extention
{
    public static class RadioGroupExtention
    {
        public static void ChangeLookAndFeel(this RadioGroup contrl, string skinName = "")
        {
            if (string.IsNullOrEmpty(skinName)) skinName = "Seven Classic";
            contrl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            contrl.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            contrl.Properties.LookAndFeel.SkinName = skinName;
        }
    }
}
