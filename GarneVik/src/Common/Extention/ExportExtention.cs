using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GarneVik.Common.Extention
{
    public static class ExportExtention
    {
        /// <summary>
        /// Asks where to save, offering fileName + ".txt", and writes the lines there; a cancelled
        /// dialog writes nothing.
        /// </summary>
        public static void Export_Data(this List<string> lines, string fileName)
        {
            using (var dialog = new SaveFileDialog { FileName = fileName + ".txt", Filter = "文本文件(*.txt)|*.txt", DefaultExt = "txt" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    File.WriteAllLines(dialog.FileName, lines, Encoding.UTF8);
            }
        }
    }
}
