using System.Drawing;
using System.Windows.Forms;

namespace GarneVik.Common.Extention
{
    public static class ListViewExtention
    {
        /// <summary>
        /// Adds one line in the given colour, bold when asked, and scrolls to it.
        /// </summary>
        public static void AddItem(this ListView listView, Color color, string text, bool bold = false)
        {
            var item = new ListViewItem(text) { ForeColor = color };
            if (bold)
                item.Font = new Font(listView.Font, FontStyle.Bold);
            listView.Items.Add(item).EnsureVisible();
        }

        /// <summary>
        /// Adds one line in the given colour and font size, and scrolls to it.
        /// </summary>
        public static void AddItem(this ListView listView, int fontSize, Color color, string text)
        {
            var item = new ListViewItem(text) { ForeColor = color, Font = new Font(listView.Font.FontFamily, fontSize) };
            listView.Items.Add(item).EnsureVisible();
        }
    }
}
