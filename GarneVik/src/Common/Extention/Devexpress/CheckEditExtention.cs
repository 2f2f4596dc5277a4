/*
 * Gives one CheckEdit its own skin instead of the application default; a null or empty skinName
 * falls back to "Seven Classic".
 */
using DevExpress.XtraEditors;

namespace GarneVik.Common.Extention.Devexpress
{
    public static class CheckEditExtention
    {
        public static void ChangeLookAndFeel(this CheckEdit contrl, string skinName = "")
        {
            if (string.IsNullOrEmpty(skinName)) skinName = "Seven Classic";
            contrl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            contrl.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            contrl.Properties.LookAndFeel.SkinName = skinName;
        }
    }
}
