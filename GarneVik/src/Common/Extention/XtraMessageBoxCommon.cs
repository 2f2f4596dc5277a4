/*
 * Static helpers that show DevExpress message boxes with fixed buttons and icons; each has a
 * default Chinese title that callers can replace.
 */
using Common.Localize;
using DevExpress.XtraEditors;
using GarneVik.Common.Bootstrap;
using System.Windows.Forms;

namespace GarneVik.Common.Extention
{
    public static class XtraMessageBoxCommon
    {
        private static ILocalize _localize;

        /// <summary>
        /// Resolves ILocalize from Injector.Container on first read and caches it in the static
        /// field, so Bootstrap must have run before the first access.
        /// </summary>
        private static ILocalize Localize
        {
            get
            {
                if (_localize == null) _localize = Injector.Container.GetInstance<ILocalize>();
                return _localize;
            }
        }

        public static void Info(string message, string title = "消息")
        {
            XtraMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // 警告提示
        public static void Warn(string message, string title = "警告")
        {
            XtraMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // 确定操作提示框
        public static bool Confirm(string message, string title = "警告")
        {
            // Any result other than Yes returns false.
            DialogResult dr = XtraMessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes) return false;
            return true;
        }

        public static DialogResult Confirms(string message, string title = "提示")
        {
            // Returns the caller's choice of Yes, No or Cancel unchanged, so the caller must
            // handle all three.
            DialogResult dr = XtraMessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return dr;
        }
    }
}
